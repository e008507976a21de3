using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	#region Calendar Combo Editor

	
	/// <summary>
	/// Embeddable editor for the Client
	/// </summary>
	public partial class CalendarComboEditor : EditorWithText, IEmbeddableTextBoxListener
	{
		#region Sizing
		private const int idealWidth = 120;
		private const int idealHeight = 21;
		#endregion Sizing

		#region Private Variables

		private object ownerValueBeforeEnteringEditMode;
	    private bool preserveTimePortion;
		private SpinButtonIntervalSettings spinButtonIntervalSettings;

		#region CalendarCombos Related

		private UltraCalendarCombo calendarComboControl = null;
		private bool isStandalone = false;
		private EventHandler calendarCloseUpHandler = null;
		private bool isInOnAfterEnterEditMode = false;
		private object lastEditorValue = null;
		private bool isInOnBeforeExitEditMode = false;
		#endregion CalendarCombos Related

		#endregion Private Variables

		#region Constructor

		
		/// <summary>
		/// Initializes a new instance of the CalendarComboEditor class.
		/// </summary>
		public CalendarComboEditor( UltraCalendarCombo control, bool isStandalone ) 
		{
			this.calendarComboControl = control;
			this.isStandalone = isStandalone;
		}

		
		/// <summary>
		/// Initializes a new instance of the CalendarComboEditor class.
		/// </summary>
		public CalendarComboEditor( UltraCalendarCombo control, bool isStandalone, EmbeddableEditorOwnerBase defaultOwner )
			: base( defaultOwner )
		{
			this.calendarComboControl = control;
			this.isStandalone = isStandalone;
		}

		#endregion Constructor

		#region Methods

		#region CalendarComboEditor Related
		/// <summary>
		/// Opens the dropdown
		/// </summary>
		protected override bool DoDropDown()
		{
			if ( !this.IsInEditMode || 
				this.ElementBeingEdited == null )
				return false;

			// Read-only or disabled owners never drop down.
			if ( this.ElementBeingEdited.Owner.IsReadOnly( this.ElementBeingEdited.OwnerContext ) ||
				!this.ElementBeingEdited.Owner.IsEnabled( this.ElementBeingEdited.OwnerContext ) )
			{
				return false;
			}

			// Set before the popup takes focus so the text box losing focus does not make the
			// owner leave edit mode; DoCloseUp clears it again.
			TextBox.DisableOwnerOnLeaveNotification = true;

			CalendarComboEditorUIElement editorUIElement = this.ElementBeingEdited as CalendarComboEditorUIElement;

			if ( editorUIElement == null )
				return false;

			CalendarDropDownButtonUIElement calendarDropDownButtonUIElement = this.ElementBeingEdited.GetDescendant( typeof(CalendarDropDownButtonUIElement) ) as CalendarDropDownButtonUIElement;

			if ( calendarDropDownButtonUIElement != null )
			{
				calendarDropDownButtonUIElement.Pushed = true;
				calendarDropDownButtonUIElement.ButtonState = UIElementButtonState.MouseDownAndOver;
			}

			// Edit mode is checked again after pressing the button because that step can end edit
			// mode; the button state is reset before returning.
			if ( !this.IsInEditMode )
			{
				if ( calendarDropDownButtonUIElement != null )
				{
					calendarDropDownButtonUIElement.Pushed = false;
					calendarDropDownButtonUIElement.ButtonState = UIElementButtonState.MouseOver;
				}

				TextBox.DisableOwnerOnLeaveNotification = false;
				return false;
			}

			// Metrics are refreshed first so RequiredDropDownSize reflects current settings.
			this.CalendarComboControl.InternalMetricsChanged();

			Size dropDownSize = this.CalendarComboControl.RequiredDropDownSize;
			Rectangle elementRect = editorUIElement.DrawingRect;
			Size offsetSize = this.ElementBeingEdited.Owner.GetDropDownListOffset( this.ElementBeingEdited.OwnerContext );
			elementRect.Offset( offsetSize.Width, offsetSize.Height );

			Point location;
			if ( this.CalendarComboControl.DropDownAlignRight )
				location = editorUIElement.OwnerControl.PointToScreen( 
					editorUIElement.OwnerControl.Visible ? 
					new Point( elementRect.Right, elementRect.Bottom ) 
					: new Point( 0, 0 ) );
			else
				location = editorUIElement.OwnerControl.PointToScreen( 
					editorUIElement.OwnerControl.Visible ? 
					new Point( 0, elementRect.Bottom ) 
					: new Point( 0, 0 ) );

			Rectangle lastActiveDisplayRectangle = editorUIElement.OwnerControl.Visible ? 
				editorUIElement.OwnerControl.RectangleToScreen( elementRect ) 
				: Rectangle.Empty;

			// The dropdown code is placed below because some of the following code may
			// fire ValueChanged event on which user may change the help button, for example, and
			// hence cancel the drop down.
			//

			#region Setup for Spin
			// Work around the fact that the embeddable UI elements maintain value
			// in edit mode so change the value of the date time picker to make sure
			// it's the same as the value of the editor.
			//
			object textValueAsDate = this.GetDateFromTextBoxText();
			// An empty or cleared entry shows today in the calendar while the stored value stays
			// DBNull.
			DateTime textValueAsDateTime = Convert.IsDBNull( textValueAsDate ) ? DateTime.Today : (DateTime)textValueAsDate;

			// The pre-dropdown value and selection are saved so the control can restore them if
			// the dropdown is cancelled.
			this.CalendarComboControl.InternalPreDropDownValue = textValueAsDate;
			this.CalendarComboControl.InternalPreDropDownSelection = this.CalendarComboControl.SelectedDateRanges.CreateSnapShot( );

			object newValue = calendarComboControl.ConvertEditorValueToOwnerValue( textValueAsDate );
			// The control value is synced from the typed text before the popup opens, since the
			// text box holds the edited value on its own.
			bool valueChanged = calendarComboControl.SetDateValue( newValue );

			if ( valueChanged )
				calendarComboControl.FireEvent( CalendarComboEventIds.ValueChanged, EventArgs.Empty );

			// Apply the action inside the textbox to the control, i.e. if delete is hit
			// the DateTime for the textbox is used to select newValue in the calendarCombo
			//

			if (this.CalendarComboControl.SelectTypeDay != SelectType.None)
			{
				if (this.CalendarComboControl.AutoSelect)
				{
					bool nullOut = false;
					// With automatic selection, an empty entry clears the selection; otherwise
					// exactly the typed day is selected.
					if (Convert.IsDBNull(textValueAsDate)) 
						this.CalendarComboControl.SelectedDateRanges.Clear();
					else
						this.CalendarComboControl.SelectedDateRanges.ApplySelectionChange(
							null, textValueAsDateTime, textValueAsDateTime, 
							true, true, ref nullOut);
				}

			}

			this.CalendarComboControl.CalendarInfo.ActiveDay =
				this.CalendarComboControl.CalendarInfo.GetDay(
				textValueAsDateTime, true );

			this.CalendarComboControl.InternalInternalEnsureVisible( 
				this.CalendarComboControl.CalendarInfo.ActiveDay.Month );
			#endregion Setup for Spin

			#region Calc Location/Offsets
			
			// Cancel the process if the BeforeDropDown event handler sets Cancel to true
			//
			if ( this.isStandalone )
			{
				CancelEventArgs cancelEventArgs =	new CancelEventArgs( );
                
			
				this.CalendarComboControl.FireEvent( CalendarComboEventIds.BeforeDropDown, cancelEventArgs );
                
				if ( cancelEventArgs.Cancel )
				{
					TextBox.DisableOwnerOnLeaveNotification = false;
					return false;
				}
			}
			#endregion Calc Location/Offsets

			// The drop-down element is sized to the popup's client area before showing so its
			// layout matches.
			if ( this.calendarComboControl.CalendarDropDownUIElement.Rect != this.CalendarComboControl.InternalCalendarDropDownControl.ClientRectangle )
				this.calendarComboControl.CalendarDropDownUIElement.Rect = this.CalendarComboControl.InternalCalendarDropDownControl.ClientRectangle;

			Control hostControl = this.ElementBeingEdited.Owner.GetControl( this.ElementBeingEdited.OwnerContext );
			DropDownManager.DropDown( hostControl, this.CalendarComboControl.InternalCalendarDropDownControl, null, this.CalendarCloseUpHandler,
						lastActiveDisplayRectangle, dropDownSize, location, this.CalendarComboControl.DropDownAlignRight );

			
			EmbeddableUIElementBase editElement = this.ElementBeingEdited;

			object ownerContext = editElement.OwnerContext;
			EmbeddableEditorOwnerBase owner = editElement.Owner;

			if ( owner.MustSelectFromList( ownerContext ) )
			{
				// activate the control
				ScheduleUtilities.FocusIGControl( owner.GetControl( ownerContext ) );
			}

#region Adding event handlers to close on deactivate events
			Control ownerControl = this.ElementBeingEdited.Owner.GetControl( this.ElementBeingEdited.OwnerContext );

			if ( ownerControl != null )
			{
				try
				{
					Form ownerControlForm = ScheduleUtilities.FindForm( ownerControl );

					// If the form already lost activation before the popup took focus, the
					// dropdown is closed at once rather than left open over an inactive form.
					if ( ownerControlForm != null &&
						!UltraScheduleControlBase.IsFormActive(ownerControlForm) &&
						!this.CalendarComboControl.InternalCalendarDropDownControl.ContainsFocus )
					{
						this.CloseUp( );
					}
					else if (ownerControlForm != null)
					{
						// add the hook for the deactivation
						//
						ownerControlForm.Deactivate += new EventHandler( this.OnFormDeactivate );
						Form ownerControlFormsParent = ScheduleUtilities.GetMdiParent( ownerControlForm );

						if (ownerControlForm.IsMdiChild && ownerControlFormsParent != null)
						{
							ownerControlFormsParent.Deactivate += new EventHandler( this.OnFormDeactivate );
						}
					}
				}
					// possible exception with the Managed Shortcut class
					// ( the Parent property generates the error
				catch
				{
				}
			}
#endregion Adding event handlers to close on deactivate events

			if (this.isStandalone)
			{
				EventArgs afterDropDownEventArgs = new EventArgs( );
				this.CalendarComboControl.FireEvent( CalendarComboEventIds.AfterDropDown, afterDropDownEventArgs );
			}

			if ( calendarDropDownButtonUIElement != null )
			{
				// The short pause lets the pushed button be drawn before it is reset to normal.
				System.Threading.Thread.Sleep( 100 );

				calendarDropDownButtonUIElement.ButtonState = UIElementButtonState.Normal;
				calendarDropDownButtonUIElement.Pushed = false;
			}

			return true;
		}

		
		/// <summary>
		/// Closes the dropdown
		/// </summary>
		protected override void DoCloseUp()
		{
			CalendarComboEditorUIElement editorUIElement = this.ElementBeingEdited as CalendarComboEditorUIElement;

			if ( editorUIElement == null )
				return;

			// Closing when not dropped down does nothing, so repeated CloseUp calls from close,
			// leave and deactivate paths are harmless.
			if ( !this.IsDroppedDown )
				return;

			Control hostControl = this.ElementBeingEdited.Owner.GetControl( this.ElementBeingEdited.OwnerContext );

			DropDownManager.CloseDropDown( hostControl );

			// Since the Close methods of the drop down and closing the drop down result in the textbox 
			// loosing focus, we need to disable the LeaveNotification.
			//
			TextBox.DisableOwnerOnLeaveNotification = false;

			// set the focus back to the owner control
			//
			this.Focus( );

			if ( this.ElementBeingEdited != null )
			{
				Control ownerControl = this.ElementBeingEdited.Owner.GetControl( this.ElementBeingEdited.OwnerContext );

				if ( ownerControl != null )
				{
					// we no longer need to know if the owner control was deactivated
					//
					try
					{
						Form ownerControlForm = ScheduleUtilities.FindForm( ownerControl );

						if (ownerControlForm != null)
						{
							// Removing a new delegate instance works because delegates to the same
							// method and target compare equal.
							ownerControlForm.Deactivate -= new EventHandler( this.OnFormDeactivate );
							Form ownerControlFormsParent = ScheduleUtilities.GetMdiParent( ownerControlForm );

							if (ownerControlForm.IsMdiChild && ownerControlFormsParent != null)
							{
								ownerControlFormsParent.Deactivate -= new EventHandler( this.OnFormDeactivate );    
							}    
						}
					}
						// possible exception with the Managed Shortcut class
						// ( the Parent property generates the error
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Determines whether the dropdown button will be displayed and whether the dropdown is opened when the button or the Alt+Down key is pressed.
		/// </summary>
		/// <remarks>
		/// Determines whether the dropdown button will be displayed and whether the dropdown is opened when the button or the Alt+Down key is pressed.
		/// </remarks>
		public override bool SupportsDropDown
		{
			get
			{
				return true;
			}
		}
		
		/// <summary>
		/// OnBeforeExitEditMode
		/// </summary>
        protected override void OnBeforeExitEditMode(ref bool cancel, bool forceExit, bool applyChanges)
		{
			try
			{
				this.isInOnBeforeExitEditMode = true;

                base.OnBeforeExitEditMode(ref cancel, forceExit, applyChanges);
			}
			finally
			{
				this.isInOnBeforeExitEditMode = false;
			}
		}

		internal bool IsInOnBeforeExitEditMode
		{
			get
			{
				return this.isInOnBeforeExitEditMode;
			}
		}

		/// <summary>
		/// OnAfterEnterEditMode
		/// </summary>
		protected override void OnAfterEnterEditMode( )
		{
			try
			{
				this.isInOnAfterEnterEditMode = true;

				base.OnAfterEnterEditMode();

				if ( !this.IsInEditMode )
					return;

				object val = this.IsValid ? this.Value : null;

				// The value captured in OnBeforeEnterEditMode becomes the baseline, so the first
				// text change compares against the owner's value and not against text set during
				// entry.
				this.lastEditorValue = this.ownerValueBeforeEnteringEditMode;
			}
			finally
			{
				this.isInOnAfterEnterEditMode = false;
			}
		}

		
		/// <summary>
		/// OnBeforeEnterEditMode
		/// </summary>
		protected override void OnBeforeEnterEditMode(ref bool cancel)
		{
			// Captured before base entry, since entering edit mode loads the text box and fires
			// text change notifications.
			this.ownerValueBeforeEnteringEditMode = this.ElementBeingEdited.Owner.GetValue( this.ElementBeingEdited.OwnerContext );

			base.OnBeforeEnterEditMode (ref cancel);
		}

		
		/// <summary>
		/// CanEditType
		/// </summary>
		public override bool CanEditType(Type type)
		{
			// With a data filter any type is accepted, since the filter does the conversion.
			if ( this.DataFilter != null )
				return true;

			// Nullable types are reduced to their underlying type, so DateTime? is accepted.
			type = Utilities.GetUnderlyingType( type );
			if ( type == typeof( DateTime ) || 
				type == typeof( string ) || 
				type == typeof( object ) )
				return true;
			else
				return false;
		}

		
		/// <summary>
		/// CanRenderType
		/// </summary>
		public override bool CanRenderType(Type type)
		{
			return this.CanEditType( type );
		}

		
		/// <summary>
		/// The editor does not support focus and receiving keystrokes when only the UI element is in edit mode ( not in actual edit mode).
		/// </summary>
		public override bool CanFocus
		{
			get 
			{
				return false;
			}
		}

		#endregion CalendarComboEditor Related
		#endregion Methods

		#region Properties

		#region Public Properties

		#region CalendarComboEditor Related
		
		/// <summary>
		/// Gets or sets the value of the editor.
		/// </summary>
		public override object Value	
		{
			get 
			{
				// Value is only readable in edit mode; outside it this throws.
				if ( !this.IsInEditMode )
					throw new Exception( SR.GetString("LE_V2_Exception_130") );

				// For a string-typed owner without a data filter the raw text is the value, so
				// unparsed text is kept.
				if ( this.DataFilter == null &&
					this.ElementBeingEdited.Owner.GetDataType(
					this.ElementBeingEdited.OwnerContext ) == typeof( System.String ) )
					return this.CurrentEditText;

				return base.Value;
			}
			set
			{
				base.Value = value;
			}
		}


		/// <summary>
		/// Overridden. Allows you to use default logic for editor value assignment as well as 
		/// the data filter APIs in your own code intuitively. You can do the following in your 
		/// overridden implementation. <b>PLEASE NOTE THAT YOU SHOULD NOT SET THE 
		/// 'DataFilteredSourceValueUsed' TO TRUE UNLESS YOU'RE CALLING THE 
		/// 'GetDataFilteredDestinationValue'</b>. Otherwise, the semantics of the 
		/// 'SetDataFilteredEditorValue' would not be maintained.
		/// Should set the editor's value directly rather than going through the Value 
		/// property. This is used typically when editing is involved and we want to bypass 
		/// the checking
		/// that that really only applies before editing. For example in DateTimeEditors, 
		/// we check to see that the
		/// new value trying to be set would make for a valid date-time. <br/> Apart from
		/// checking to see if a dataFilter is present and delegating work to it, derived 
		/// classes can override this method to perform additional preprocessing of the 
		/// specified value and should then call the base class implementation to store 
		/// that value. Please note that class implementations will also use this method
		///	to set the editor's values.
		/// </summary>
		/// <param name="newVal">The value to associate with the text box</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetEditorValueInternal(object newVal)
		{
			if ( !this.IsInEditMode )
				throw new Exception( SR.GetString("LE_V2_Exception_130") );

			object convertedVal = this.GetDataFilteredDestinationValue( 
				newVal,
				ConversionDirection.EditorToDisplay,
				this.ElementBeingEdited.Owner,
				this.ElementBeingEdited.OwnerContext );
			// The cast requires the EditorToDisplay conversion to yield a string.
			this.TextBox.Text = (string)convertedVal;
		}
		
		/// <summary>
		/// Returns an embeddable UI element
		/// </summary>
		public override EmbeddableUIElementBase GetEmbeddableElement(	UIElement parentElement, 
			EmbeddableEditorOwnerBase owner, 
			object ownerContext, 
			bool includeEditElements, 
			bool reserveSpaceForEditElements, 
			bool drawOuterBorders,
			bool isToolTip,
			EmbeddableUIElementBase previousElement )
		{
            CalendarComboEditorUIElement element = null;
			// A previous element of the same type is reused and reinitialized rather than
			// recreated.
			if ( previousElement is CalendarComboEditorUIElement )
				element = (CalendarComboEditorUIElement)previousElement;

            if ( element == null )
            {
                element = new CalendarComboEditorUIElement(
                    parentElement,
                    owner,
                    this,
                    ownerContext,
                    includeEditElements,
                    reserveSpaceForEditElements,
					drawOuterBorders,
					isToolTip );
            }
            else
            {
				element.Initialize( owner, this, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip );
			}

			return element;
		}
		
		/// <summary>
		/// Returns the Type of the embeddable ui element used to render this editor.
		/// </summary>
		public override Type GetEmbeddableElementType()
		{
            return typeof(CalendarComboEditorUIElement);
		}
		
		/// <summary>
		/// Determines if the specified keyDown action results in a keypress
		/// </summary>	
		public override bool IsInputKey( Keys keyData )
		{
			// Only keys mapped for the control's current state are claimed as input keys.
			if ( this.CalendarComboControl.KeyActionMappings.IsKeyMapped( keyData, (long)this.CalendarComboControl.CurrentState ) )
				return true;
			else
				return false;
		}		

		#endregion CalendarComboEditor Related
		#endregion Public Properties

		#region Private Properties

		#region CalendarCombos Related
		private EventHandler CalendarCloseUpHandler
		{
			get
			{
				if (this.calendarCloseUpHandler == null)
					this.calendarCloseUpHandler = new EventHandler(this.OnCalendarCloseUp);

				return this.calendarCloseUpHandler;
			}
		}

		internal UltraCalendarCombo CalendarComboControl
		{
			get
			{
				return this.calendarComboControl;
			}
		}

		#endregion CalendarCombos Related

		#endregion Private Properties

		#region Protected properties

		#region CalendarComboEditor Related

		/// <summary>
		/// Invoked when a key is pressed in Owner. This is delegated to the editor's implementation
		/// and is used to change some of editor's behavior. For example DateTimeEditor cancels out 
		/// key actions resuling in WM_CHAR messages in order to prevent the actual characters from 
		/// showing in the embeddable element.
		/// NOTE: editorOwner's OnKeyDown should be the only one that calls this method. If an editor 
		/// overrides this method thenit should call the base class implementation. This will make sure 
		/// that we raise editors's events.
		/// </summary>
		/// <param name="e">KeyEventArgs instance</param>
		protected override void OnOwnerKeyDown( KeyEventArgs e)
		{
			System.Diagnostics.Debug.WriteLine("OnOwnerKeyDown: Key = " + e.KeyData.ToString());

			System.Diagnostics.Debug.Assert( this.IsInEditMode, "OnOwnerKeyDown called while not in edit mode." );
			if ( !this.IsInEditMode )
				return;

			if ( this.CalendarComboControl.KeyActionMappings.IsKeyMapped( e.KeyData, 
				(long)this.CalendarComboControl.CurrentState ) )
			{
				// if its standalone we want to give default functionality to
				//the keystrokes so just return
				if ( this.isStandalone )
					return;

				SpecialKeys specialKeys = 0;
				if ( e.Control )
				{
					specialKeys |= SpecialKeys.Ctrl;
				}
				if ( e.Shift )
				{
					specialKeys |= SpecialKeys.Shift;
				}
				if ( e.Alt )
				{
					specialKeys |= SpecialKeys.Alt;
				}

				KeyActionMappingBase[] keyActionMappings = this.CalendarComboControl.KeyActionMappings.GetActionMappings( 
					e.KeyCode, (long)this.CalendarComboControl.CurrentState, specialKeys );
				bool handled = e.Handled;

				// Every mapping for the key and modifiers is performed; the event is marked
				// handled if any one succeeds, and an already handled event stays handled.
				foreach( KeyActionMapping keyActionMapping in keyActionMappings )
				{
					if ( this.CalendarComboControl.PerformAction( 
						keyActionMapping.ActionCode, e.Shift, e.Control ) )
						if (!handled)
							handled = true;
				}

				if ( handled )
					e.Handled = true;
			}
		}


		/// <summary>
		/// Overridden. Gets a value indicating whether this editor applies 
		/// EditAs format (DataAsText) in addition to MaskInput format when the
		/// owner is in focus (see UltraWinGrid.Editors.Controls.Editors.EditorWithText).
		/// </summary>
		protected override bool AppliesFormatStringWhenInEditMode
		{
			get
			{
				return true; // Date time editor should always display using the data as text format
			}
		}

		#endregion CalendarComboEditor Related
		#endregion Protected Properties
		
		#endregion Properties

		#region EventHandlers

		
		/// <summary>
		/// called when the calendar is closed up
		/// </summary>
		private void OnCalendarCloseUp(  object sender, EventArgs e )
		{
			this.CloseUp();

			// notify the owner control
			//
			if (this.isStandalone)
				this.calendarComboControl.InternalOnCalendarCloseUp( sender, e );
		}

		
		/// <summary>
		/// called when the owner control receives the Deactivate event
		/// </summary>
		private void OnFormDeactivate( object sender,  EventArgs e )
		{
			this.CloseUp( );
		}

		#endregion EventHandlers 
        
        #region Methods
        internal object GetDateFromTextBoxText()
        {
            EmbeddableEditorOwnerBase owner = this.ElementBeingEdited != null ? this.ElementBeingEdited.Owner : this.DefaultOwner;
            object ownerContext = this.ElementBeingEdited != null ? this.ElementBeingEdited.OwnerContext : null;
            return this.GetDateFromTextBoxText(owner, ownerContext);
        }

        internal object GetDateFromTextBoxText(EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            bool isValid;
            object dateTime = this.GetDataFilteredDestinationValue(ConversionDirection.DisplayToEditor, out isValid, owner, ownerContext);
            // Unparseable text never yields null: it becomes Now, or Today when the format string
            // has no time part, so callers always get a DateTime or DBNull.
            if (!isValid)
			{
				dateTime = System.DateTime.Now;

				if ( null != owner )
				{
					string formatString = null;
					System.IFormatProvider formatProvider = null;
					owner.GetFormatInfo( ownerContext, out formatString, out formatProvider );

					// If the current format is date without any time, then use today rather than current time.
					//
					if ( ! string.IsNullOrEmpty( formatString ) && ! UltraScheduleControlBase.HasTimeComponent( formatString ) )
						dateTime = System.DateTime.Today;
				}
			}

            return dateTime;
        }

		void IEmbeddableTextBoxListener.OnTextChanged()
		{
			object updatedValue = this.GetDateFromTextBoxText();
			// ValueChanged is raised for a valid value, or when the text was just cleared to
			// DBNull from a non-null previous value, so clearing is reported even while IsValid is
			// false.
			if ( this.IsValid || 
				( updatedValue == (object)System.DBNull.Value && null != this.lastEditorValue ) )
				this.RaiseValueChangedEvent();

			// TextChanged on the owner control is suppressed while entering edit mode, so loading
			// the initial text is not reported as a user change.
			if (null != this.ElementBeingEdited && !this.isInOnAfterEnterEditMode)
			{
				UltraCalendarCombo ownerControl = this.ElementBeingEdited.Owner.GetControl(this.ElementBeingEdited.OwnerContext) as UltraCalendarCombo;

				if (null != ownerControl)
				{
					ownerControl.RaiseTextChangedEvent( );
				}
			}

			// Storing the parsed value here is what the time-preserving parse and
			// PreviousTimePortion read next.
			this.lastEditorValue = updatedValue;
		}

		void IEmbeddableTextBoxListener.OnLeave()
		{
			if ( this.IsDroppedDown )
				this.CloseUp();
		}

		void IEmbeddableTextBoxListener.OnKeyDown(KeyEventArgs e)
		{
			this.OnOwnerKeyDown( e );
		}
        #endregion Methods
		#region EditorWithTextUIElement property
		/// <summary>
		/// Returns the editor's editorWithTextUIElement or null if
		/// it is not currently being edited
		/// </summary>
		protected override EditorWithTextUIElement EditorWithTextUIElement
		{
			get
			{
				if ( null == this.ElementBeingEdited )
					return null;

                EditorWithTextUIElement editorWithTextUIElement = this.ElementBeingEdited.GetDescendant( typeof( EditorWithTextUIElement ) ) as EditorWithTextUIElement;
                return editorWithTextUIElement;

			}
		}
		#endregion EditorWithTextUIElement property

		#region IEmbeddableEditor Interface

		/// <summary>
		/// Clones the editor
		/// </summary>
		/// <returns>Returns cloned instance of the editor.</returns>
		public override EmbeddableEditorBase Clone( EmbeddableEditorOwnerBase defaultOwner )
		{
            // Clones are never standalone, so they skip the standalone drop-down events and key
            // handling.
            CalendarComboEditor editor = new CalendarComboEditor(
                this.calendarComboControl,
                false,
                defaultOwner );
			editor.InitializeFrom( this );
			return editor;
		}

		#region ExpectedType
		/// <summary>
		/// ExpectedType
		/// </summary>
		public override Type ExpectedType
		{
			get 
			{
				return typeof(DateTime);
			}
			set
			{
				base.ExpectedType = value;
			}
		}
		#endregion ExpectedType

		#region GetEditorValue
		/// <summary>
		/// We must return the value on the editor here et cetera
		/// </summary>
		protected override object GetEditorValue()
		{
            return this.GetDateFromTextBoxText( );
		}
		#endregion// GetEditorValue

		#region IsDestinationValueValid
		/// <summary>
		/// IsDestinationValueValid
		/// </summary>
		protected override bool IsDestinationValueValid( ConversionDirection direction, object destinationVal, EmbeddableEditorOwnerBase owner, object ownerContext, out string message )
		{
			message = string.Empty;

			if ( ConversionDirection.EditorToOwner == direction )
			{
				// A string-typed owner without a data filter accepts any text, so no min/max check
				// applies.
				if ( null == this.DataFilter && typeof( System.String ) == owner.GetDataType(ownerContext) )
					return true;

				// Null or DBNull is valid only when the owner allows nulls.
				if ( destinationVal==null ||  destinationVal is DBNull)
					return owner.IsNullable( ownerContext );

				object minValue = owner.GetMinValue( ownerContext );
				object maxValue = owner.GetMaxValue( ownerContext );

				// The value is converted to the limit's type so the comparison can run; if
				// conversion fails the types still differ and the min check is skipped, leaving
				// the value accepted.
				if ( null != minValue && null != destinationVal 
					&& minValue.GetType( ) != destinationVal.GetType( ) )
				{
					if ( minValue is IComparable )
					{
						System.IFormatProvider formatProvider = null;
						string formatString = null;
						owner.GetFormatInfo( ownerContext, out formatString, out formatProvider );

						try { destinationVal = Convert.ChangeType( destinationVal, minValue.GetType( ), formatProvider ); }
						catch ( Exception ) { }
					}
				}

				if ( minValue != null && destinationVal != null )
				{
					if ( destinationVal.GetType( ) == minValue.GetType( ) )
					{
						if ( minValue is IComparable )
						{
							try
							{
								// Min is inclusive: only a value strictly below it is rejected.
								// Comparison errors are swallowed and count as in range.
								if ( ((IComparable)minValue).CompareTo( destinationVal ) > 0 )
									return false;
							}
							catch ( Exception ) { }
						}
					}
				}

				if ( null != maxValue && null != destinationVal 
					&& maxValue.GetType( ) != destinationVal.GetType( ) )
				{
					if ( maxValue is IComparable )
					{
						System.IFormatProvider formatProvider = null;
						string formatString = null;
						owner.GetFormatInfo( ownerContext, out formatString, out formatProvider );

						try { destinationVal = Convert.ChangeType( destinationVal, maxValue.GetType( ), formatProvider ); }
						catch ( Exception ) { }
					}
				}

				if ( maxValue != null && destinationVal != null )
				{
					if ( destinationVal.GetType( ) == maxValue.GetType( ) )
					{
						if ( maxValue is IComparable )
						{
							try
							{
								// Max is inclusive: only a value strictly above it is rejected.
								if ( ((IComparable)maxValue).CompareTo( destinationVal ) < 0 )
									return false;
							}
							catch ( Exception ) { }
						}
					}
				}
			
				return true;
			}
			else
			{
                return base.IsDestinationValueValid(direction, destinationVal, owner, ownerContext, out message );
			}
		}
		#endregion// IsDestinationValueValid

		#region GetAutoChangedDestinationValue
		/// <summary>
		/// GetAutoChangedDestinationValue
		/// </summary>
		protected override object GetAutoConvertedDestinationValue(	ConversionDirection direction,
			object sourceVal,
			Type destinationType,	
			out bool isValidConversion,
			EmbeddableEditorOwnerBase owner,
			object ownerContext )
		{
			// A source already assignable to the destination type is returned as is, before any
			// direction-specific handling.
			if ( null != destinationType && null != sourceVal && 
				destinationType.IsAssignableFrom( sourceVal.GetType( ) ) )
			{
				isValidConversion = true;
				return sourceVal;
			}

			// Takes into account the type of the data value. It handles the conversion
			// between data values and string internally and hence once that happens,
			// it tries the 
			// GetAutoConvertedDestinationValue in the base class.
			//
			if ( ConversionDirection.EditorToOwner == direction )
			{
				isValidConversion = true;
				return this.ValueToDataValue( sourceVal, owner, ownerContext );
			}
			else if ( ConversionDirection.EditorToDisplay == direction )
			{
				string rv = String.Empty;

				// DBNull and null display as the owner's null text; a non-date, non-string value
				// displays as an empty string.
				if ( sourceVal != null && ! ( sourceVal == System.DBNull.Value ) )
				{
					if ( sourceVal is DateTime )
					{
						DateTime valueDate = (DateTime)sourceVal;

						string formatString = string.Empty;
						System.IFormatProvider formatProvider = null;
						owner.GetFormatInfo( ownerContext, out formatString, out formatProvider );

						rv = valueDate.ToString( formatString, formatProvider );
					}
					else if (null == this.DataFilter && sourceVal is string  &&
						typeof(System.String).Equals( owner.GetDataType(ownerContext) ))
					{
						rv = (string)sourceVal;
					}
				}
				else
					owner.GetNullText( ownerContext, out rv );

				isValidConversion = true;
				return rv;
			}
			else if ( ConversionDirection.DisplayToEditor == direction )
			{
				isValidConversion = true;

				string txt = (string)sourceVal;

				System.IFormatProvider formatProvider = null;
				string formatString = null;
				owner.GetFormatInfo( ownerContext, out formatString, out formatProvider );

				try
				{
					string nullText = String.Empty;

					// The owner's null text and an empty string both map to DBNull before any
					// parsing is tried.
					if ( owner.GetNullText( ownerContext, out nullText ) && null != txt && txt.Equals( nullText ) )
						return System.DBNull.Value;

					if ( null == txt || 0 == txt.Length )
						return System.DBNull.Value;

					System.Globalization.DateTimeFormatInfo dateTimeFormatInfo = 
						null == formatProvider ? 
						null : (System.Globalization.DateTimeFormatInfo)formatProvider.GetFormat( typeof( System.Globalization.DateTimeFormatInfo ) );

					bool hasTimeComponent = false;
					DateTime result;
					if ( string.IsNullOrEmpty( formatString ) )
					{
						// Without a format string, NoCurrentDateDefault makes a time-only entry
						// fall on 1/1/0001 rather than today.
						result = DateTime.Parse( txt, formatProvider,  System.Globalization.DateTimeStyles.NoCurrentDateDefault  );
					}
					else
					{
						object parsed = ScheduleUtilities.ParseDate( txt, formatString, formatProvider, true );
						// A non-DateTime result from ParseDate, such as DBNull, is passed straight
						// back with isValidConversion still true.
						if ( ! ( parsed is DateTime ) )
							return parsed;

						result = (DateTime)parsed;

						if ( UltraScheduleControlBase.HasTimeComponent( formatString ) )
							hasTimeComponent = true;
					}

					// Text holding the culture's time separator counts as carrying a time even
					// when the format has none, so a typed time is not overwritten by the
					// preserved one.
					if ( ! hasTimeComponent && null != dateTimeFormatInfo  && txt.Contains( dateTimeFormatInfo.TimeSeparator ) )
						hasTimeComponent = true;

					// When time is preserved, a date typed without a time and parsing to midnight
					// takes the time of day of the last editor value; e.g. previous 3:45 PM and
					// typed date gives that date at 3:45 PM. A typed "00:00" with a time in the
					// format is left at midnight.
					if ( this.PreserveTimePortion && !hasTimeComponent && 0 == result.TimeOfDay.TotalMilliseconds )
					{
						object previousValue = this.lastEditorValue;
						if ( previousValue is DateTime )
						{
							return result.Add( ((DateTime)previousValue).TimeOfDay );
						}
					}

					return result;
				}
				catch
				{
					isValidConversion = false;
					return System.DBNull.Value;
				}
			}
			else
			{
				if ( null != destinationType && sourceVal is IConvertible && typeof( IConvertible ).IsAssignableFrom( destinationType ) )
				{
					// Empty or DBNull sources are not sent to base conversion except toward
					// string, so invalid dates can still be shown as text.
					if ( ! ( sourceVal is System.DBNull || sourceVal.ToString( ).Length == 0 )
						// Allow conversion to strings of invalid date times as well.
						// 
						|| destinationType == typeof( string ) )
					{
						object convertedValue = base.GetAutoConvertedDestinationValue( 
							direction, sourceVal, destinationType,
							out isValidConversion, owner, ownerContext );

						// A base result identical to the source is treated as no conversion and
						// falls through to the null handling below.
						if ( isValidConversion && convertedValue != sourceVal )
							return convertedValue;
					}
				}

				if ( owner.IsNullable( ownerContext ) )
				{
					string sourceValStr = sourceVal as string;
					// For nullable owners an empty string is treated as DBNull.
					if ( null != sourceValStr && 0 == sourceValStr.Length )
						sourceVal = System.DBNull.Value;

					if ( null == sourceVal || sourceVal is System.DBNull )
					{
						return base.GetAutoConvertedDestinationValue( 
							direction, sourceVal, destinationType,
							out isValidConversion, owner, ownerContext );
					}
				}
			}

			return base.GetAutoConvertedDestinationValue(
				direction, sourceVal, destinationType,
				out isValidConversion, owner, ownerContext );
		}
		#endregion// GetAutoChangedDestinationValue

		/// <summary>
		/// Returns the accessible object representing the editor for the specified owner and owner context.
		/// </summary>
		/// <param name="parent">Parent AccessibleObject of the accessible object to be returned.</param>
		/// <param name="owner">Owner of this editor.</param>
		/// <param name="ownerContext">Owner context for this editor.</param>
		/// <returns>The accessible object for the editor.</returns>
		public override AccessibleObject CreateAccessibilityInstance( AccessibleObject parent, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			return new CalendarComboEditorAccessibleObject( parent, this, owner, ownerContext ).AccessibleObject;
		}

		#region CalendarComboEditorAccessibleObject Class

		/// <summary>
		/// Accessibility object for the CalendarCombo editor.
		/// </summary>
		protected class CalendarComboEditorAccessibleObject : EditorWithText.EditorWithTextAccessibleObject
		{
			private EmbeddableEditorAccessibleObject.DropDownButtonAccessibleObject dropDownButtonAccessibleObject = null;

			#region Constructor

			/// <summary>
			/// Creates an accessibility object for the CalendarComboEditor.
			/// </summary>
			/// <param name="parent">Parent accessible object.</param>
			/// <param name="editor">Editor this object is associated with.</param>
			/// <param name="owner">Owner of the editor.</param>
			/// <param name="ownerContext">Owner context for the editor.</param>
			public CalendarComboEditorAccessibleObject( AccessibleObject parent, CalendarComboEditor editor, EmbeddableEditorOwnerBase owner, object ownerContext )
				:base( parent, editor, owner, ownerContext )
			{	
			}
			#endregion Constructor

			#region ObjectProperties

			/// <summary>
			/// Overriden. Determines role of the element.
			/// </summary>
			/// <returns>Returns AccessibleRole.ComboBox.</returns>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.ComboBox;
				}
			}

			#endregion ObjectProperties

			#region ObjectMethods

			/// <summary>
			/// Determines the child at the specified index
			/// </summary>
			/// <param name="index">0 based index of the child object to retrieve.</param>
			/// <returns>An IAccessible object that is the specified child.</returns>
			public override AccessibleObject GetChild(int index)
			{
				// Treat the dropdown button as the first child.
				if ( 0 == index )
					return this.DropDownButton;
				else
					index--;

				return base.GetChild(index);
			}


			/// <summary>
			/// Retrieves the count of children that are contained within the object.
			/// </summary>
			/// <returns>The number of child objects that belong to this object.</returns>
			public override int GetChildCount()
			{
				// Plus 1 for the 'dropdown button'
				return base.GetChildCount() + 1;
			}


			/// <summary>
			/// Determines the UIElement of a child IAccessible
			/// </summary>
			protected override UIElement GetChildUIElement( AccessibleObjectWrapper child )
			{
				// Reference comparison identifies the button wrapper; it is only set after
				// DropDownButton was first read.
				if ( null !=  this.dropDownButtonAccessibleObject  &&  (object)this.dropDownButtonAccessibleObject == (object)child )
				{
					UIElement calUIElement = this.UIElement;
					if ( null != calUIElement )
						return calUIElement.GetDescendant( typeof(CalendarDropDownButtonUIElement) );
					else
						return null;
				}
				else
					return base.GetChildUIElement( child );
			}
			#endregion ObjectMethods

			#region DropDownButton Object

			private AccessibleObject DropDownButton
			{
				get
				{
					if ( null == this.dropDownButtonAccessibleObject )
						this.dropDownButtonAccessibleObject = new EmbeddableEditorAccessibleObject.DropDownButtonAccessibleObject( this );

					return this.dropDownButtonAccessibleObject.AccessibleObject;
				}
			}

			#endregion DropDownButton Object

		}
		#endregion CalendarComboEditorAccessibleObject Class

		#endregion IEmbeddableEditor Interface

		#region PreserveTimePortion
		internal bool PreserveTimePortion
		{
			get
			{
				return this.preserveTimePortion;
			}
			set
			{
				this.preserveTimePortion = value;
			}
		}

		internal TimeSpan? PreviousTimePortion
		{
			get
			{
				// Null when time preservation is off or the last value was not a date.
				if ( !this.preserveTimePortion )
					return null;

				if ( null != this.lastEditorValue && 
					System.DBNull.Value != this.lastEditorValue &&
					this.lastEditorValue is DateTime )
				{
					System.DateTime dt = ( System.DateTime )this.lastEditorValue;
					return new TimeSpan?( dt.TimeOfDay );
				}
				else
					return null;
			}
		}
		#endregion // PreserveTimePortion

		#region OnSubObjectPropChanged

		/// <summary>
		/// This is called only for objects that explicitly call NotifyPropChange and pass in a sub 
		/// object recursion flag. Example: calendarInfo. This method is called when a property 
		/// changes on one of sub objects. Derived classes need to override this method if they 
		/// have sub objects. When overriding this method, they should first call the base class's 
		/// implementation. Then they should check to see if the sub object that changed is one 
		/// of their sub object. If so, they should decide if DirtyMetrics such as height and width 
		/// need to be called based on what has changed on the sub object. This will improve 
		/// performance.
		/// </summary>
		/// <param name="propChange">PropChange info encapsulating the notification.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// Changes from the spin interval settings are raised as this editor's own property
			// change instead of going to the base.
			if ( null != this.spinButtonIntervalSettings && propChange.Source == this.spinButtonIntervalSettings )
			{
				this.NotifyPropChange( PropertyIds.SpinButtonIntervalSettings, propChange );
			}
			else
				base.OnSubObjectPropChanged( propChange );
		}

		#endregion // OnSubObjectPropChanged
	}


	#endregion Calendar Editor

}
