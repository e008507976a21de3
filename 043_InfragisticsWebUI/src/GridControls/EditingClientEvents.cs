using System;
using System.Collections.Generic;

namespace Infragistics.Web.UI.GridControls
{
	using System.Web.UI;
	using System.Collections;
	using Infragistics.Web.UI.Framework;
	using System.ComponentModel;

	/// <summary>
	/// Represents a collection of client events for the <see cref="Infragistics.Web.UI.GridControls.EditingCore"/> class.
	/// </summary>
    public class EditingClientEvents : BehaviorClientEventsBase
    {
        #region Constants

        /// <summary>
        /// IDs start at 3 because 0 to 2 belong to the base class. Each ID is the index into the
        /// combined name list, so its offset must match the position of its name in _namesLocal
        /// after the base names are added.
        /// </summary>
        private const int RowUpdatingID = 3;
        private const int RowUpdatedID = 4;

        private const int RowsDeletingID = 5;
        private const int RowDeletedID = 6;

        private const int RowAddingID = 7;
        private const int RowAddedID = 8;

        private const int CellValueChangingID = 9;
        private const int CellValueChangedID = 10;

        private const int BatchUpdateUndoingID = 11;
        private const int BatchUpdateUndoneID = 12;

        /// <summary>
        /// Must equal the length of _namesLocal: ten IDs, 3 through 12.
        /// </summary>
        private const int NumberOfPropertiesLocal = 10;	// THIS IS THE LOCAL NUMBER OF PROPERTIES!

        /// <summary>
		/// The total number of client events the edit client event class supports. This constant is the sum of this class' internal count and the base class's count.
		/// </summary>
		protected const int NumberOfProperties = 13;   // THIS IS THE TOTAL NUMBER!
        
        #endregion // Constants
        
        #region Ctor

        /// <summary>
		/// Initializes a new instance of the <see cref="EditingClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The owner of this instance.</param>
		/// <param name="trackViewState">A boolean value indicating whether to track this instance's associated StateBag.</param>
        public EditingClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
		{
			// Build a list of names for the share client events

            this.AddNames(EditingClientEvents._namesLocal);
		} 

        #endregion //Ctor

        #region Properties

        internal WebDataGrid Grid
        {
            // The "as" cast gives null when the owner is not a WebDataGrid, so Grid can be null
            // even when Owner is set.
            get { return this.Owner as WebDataGrid; }
            set { this.Owner = value; }
        }


        /// <summary>
        /// Returns the editing behavior. This is a convenience we can use because Grid.Behaviors alwasy returns the same object.
        /// </summary>
        private IEditingBehavior Editing
        {
            get
            {
                // With no owner there is no grid to ask, so callers get null rather than an
                // exception from Grid.
                if ( this.Owner == null )
                    return null;

                // The behavior is looked up on every access rather than cached. This relies on
                // Grid.Behaviors returning the same object each time.
                return this.Grid.Behaviors.GetBehaviorByInterface<IEditingBehavior>();
            }
        }

        #region Client event names

        /// <summary>
		/// The name of the client-side script function which will be attached to the RowUpdating client event.
		/// </summary>
		/// <remarks>
		/// <para class="note">
		/// <b>Note: </b> The RowUpdating client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingCancelEventArgs object).
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_CV_RowUpdating")]
		[NotifyParentProperty(true)]
		[DefaultValue( "" )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelUpdateRowEventArgs")]
        public string RowUpdating
		{
			get
			{ 
				// An unset event name comes back as whatever the base returns for an unset slot;
				// the designer default is an empty string.
				return this.GetProperty(EditingClientEvents.RowUpdatingID);	
			}
			set
			{
                // Stored by ID, so the property name and the client event name are tied only
                // through the ID constant and the order of the names array.
                this.SetProperty(EditingClientEvents.RowUpdatingID, value);	
			}
		}

        
		/// <summary>
		/// The name of the client-side script function which will be attached to the RowUpdated client event.
		/// </summary>
		/// <remarks>
		/// <para class="note">
		/// <b>Note: </b> The RowUpdated client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingEventArgs object).
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_CV_RowUpdated")]
		[NotifyParentProperty(true)]
		[DefaultValue( "" )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowUpdatedEventArgs")]
        public string RowUpdated
		{
			get
			{ 
				return this.GetProperty(EditingClientEvents.RowUpdatedID);	
			}
			set
			{
                this.SetProperty(EditingClientEvents.RowUpdatedID, value);	
			}
		}

        /// <summary>
        /// The name of the client-side script function which will be attached to the RowsDeleting client event.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note: </b> The RowsDeleting client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingCancelEventArgs object).
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_CV_RowsDeleting")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelRowsDeletingEventArgs")]
        public string RowsDeleting
        {
            get
            {
                return this.GetProperty(EditingClientEvents.RowsDeletingID);
            }
            set
            {
                this.SetProperty(EditingClientEvents.RowsDeletingID, value);
            }
        }

        /// <summary>
        /// The name of the client-side script function which will be attached to the RowsDeleted client event.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note: </b> The RowsDeleted client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingEventArgs object).
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_CV_RowDeleted")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowsDeletedEventArgs")]
        public string RowDeleted
        {
            get
            {
                return this.GetProperty(EditingClientEvents.RowDeletedID);
            }
            set
            {
                this.SetProperty(EditingClientEvents.RowDeletedID, value);
            }
        }

        /// <summary>
        /// The name of the client-side script function which will be attached to the RowAdding client event.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note: </b> The RowAdding client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingCancelEventArgs object).
        /// </para>
		/// </remarks>
		[LocalizedDescription("LD_CV_RowAdding")]
		[NotifyParentProperty(true)]
		[DefaultValue( "" )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelAddRowEventArgs")]
        public string RowAdding
		{
			get
			{ 
				return this.GetProperty(EditingClientEvents.RowAddingID);	
			}
			set
			{
                this.SetProperty(EditingClientEvents.RowAddingID, value);	
			}
		}

        /// <summary>
        /// The name of the client-side script function which will be attached to the RowAdded client event.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note: </b> The RowAdded client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingEventArgs object).
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_CV_RowAdded")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowAddedEventArgs")]
        public string RowAdded
        {
            get
            {
                return this.GetProperty(EditingClientEvents.RowAddedID);
            }
            set
            {
                this.SetProperty(EditingClientEvents.RowAddedID, value);
            }
        }

        /// <summary>
        /// The name of the client-side script function which will be attached to the CellValueChanging client event.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note: </b> The CellValueChanging client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingCancelCellValueEventArgs object).
        /// </para>
		/// </remarks>
		[LocalizedDescription("LD_CV_CellValueChanging")]
		[NotifyParentProperty(true)]
		[DefaultValue( "" )]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelCellValueChangeEventArgs")]
        public string CellValueChanging
		{
			get
			{ 
				return this.GetProperty(EditingClientEvents.CellValueChangingID);	
			}
			set
			{
                this.SetProperty(EditingClientEvents.CellValueChangingID, value);	
			}
		}

        /// <summary>
        /// The name of the client-side script function which will be attached to the CellValueChanged client event.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note: </b> The CellValueChanged client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingCellValueEventArgs object).
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_CV_CellValueChanged")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellValueChangedEventArgs")]
        public string CellValueChanged
        {
            get
            {
                return this.GetProperty(EditingClientEvents.CellValueChangedID);
            }
            set
            {
                this.SetProperty(EditingClientEvents.CellValueChangedID, value);
            }
        }

        /// <summary>
        /// The name of the client-side script function which will be attached to the BatchUpdateUndoing client event.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note: </b> The BatchUpdateUndoing client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingUndoingEventArgs object).
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_CV_BatchUpdateUndoing")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoingEventArgsEventArgs")]
        public string BatchUpdateUndoing
        {
            get
            {
                return this.GetProperty(EditingClientEvents.BatchUpdateUndoingID);
            }
            set
            {
                this.SetProperty(EditingClientEvents.BatchUpdateUndoingID, value);
            }
        }

        /// <summary>
        /// The name of the client-side script function which will be attached to the BatchUpdateUndone client event.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// <b>Note: </b> The BatchUpdateUndone client-side event handler passes two parameters to the function: the sender (instance of Editing widget) and the event arguments (an instance of the igtbl_editingUndoneEventArgs object).
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_CV_BatchUpdateUndone")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoneEventArgs")]
        public string BatchUpdateUndone
        {
            get
            {
                return this.GetProperty(EditingClientEvents.BatchUpdateUndoneID);
            }
            set
            {
                this.SetProperty(EditingClientEvents.BatchUpdateUndoneID, value);
            }
        }
        #endregion //Client event names

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Returns an AutoPostBackFlag value specifying whether to submit the webpage to the sever.
        /// </summary>
        /// <param name="indexOfClientEventName">The index of the names string array.</param>
        /// <returns>Returns an AutoPostBackFlag value specifying whether to submit the webpage to the sever.</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // We will postback (sync or async, depending on setting) if there is no base event handler
            // attached and the event was not delegated to the control. The base implementation says if
            // not delegated but there is a base handler then don't post back but that doesn't take into
            // account that our events can be delegated.
            //
            // If we are only going to postback/async because we are delegating the event then the handling
            // for this event is done in ExecuteProperty.
            if (indexOfClientEventName == EditingClientEvents.RowUpdatingID && !this.Editing.BatchUpdating)
            {
                // RowUpdating is sent to the server only when batch updating is off. AJAX picks an
                // asynchronous callback and otherwise a full postback is made, whether or not a
                // client handler is attached. With batch updating on, the decision falls through
                // to the base rules.
                return this.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
            }
            else if (indexOfClientEventName == EditingClientEvents.RowsDeletingID && !this.Editing.BatchUpdating)
            {
                return this.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
            }
            else if (indexOfClientEventName == EditingClientEvents.RowAddingID && !this.Editing.BatchUpdating)
            {
                return this.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
            }

            // Every other event, and the three "-ing" events under batch updating, follow the base
            // class's postback rules. Those rules do not know that these events can be delegated.
            return base.PostBackAction(indexOfClientEventName);
        }

        #endregion Methods

        /// <summary>
        /// The order must follow the ID constants: entry k belongs to ID 3 + k. Inserting or
        /// reordering a name shifts which event each property reads and writes, and which index
        /// PostBackAction sees.
        /// </summary>
        private static string[] _namesLocal = new string[] 
		{
			"RowUpdating",
			"RowUpdated",
			"RowsDeleting",
			"RowsDeleted",
			"RowAdding",
			"RowAdded",
			"CellValueChanging",
			"CellValueChanged",
			"BatchUpdateUndoing",
			"BatchUpdateUndone",
		};
    }

    /// <summary>
    /// Arguments that are passed to a row editing event's event handler. 
    /// </summary>
    public class EditingEventArgs : EventArgs
    {
        /// <summary>
        /// The row ID is fixed at construction; only Cancel can be changed by a handler.
        /// </summary>
        private IDPair _rowID;
        /// <summary>
        /// False unless a handler sets it. The code raising the event reads it afterwards to decide
        /// whether to go on.
        /// </summary>
        private bool _cancel;

        /// <summary>
        /// Construct a new EditingEventArgs object.
        /// </summary>
        /// <param name="rowID">RowID of the edited record.</param>
        public EditingEventArgs( IDPair rowID )
        {
            _rowID = rowID;
        }

        /// <summary>
        /// Gets the RowID of the edited record.
        /// </summary>
        public IDPair RowID
        {
            get
            {
                return _rowID;
            }
        }

        /// <summary>
        /// Gets or sets whether the current edit operation should be cancelled.
        /// </summary>
        [
        DefaultValue( false ),
        Browsable( false )		
        ]
        public bool Cancel
        {
            get
            {
                return _cancel;
            }
            set
            {
                // Setting Cancel has an effect only if it is set before control returns to the
                // code that raised the event.
                _cancel = value;
            }
        }
    }

    /// <summary>
    /// Arguments that are passed to a row edited event's event handler
    /// </summary>
    public class EditedEventArgs : EventArgs
    {
        private IDPair _rowID;
        /// <summary>
        /// Null means the operation succeeded.
        /// </summary>
        private Exception _exception;
        /// <summary>
        /// Read after the handlers run. Setting it to true stops the exception from being rethrown
        /// to the caller.
        /// </summary>
        private bool _exceptionHandled;

        /// <summary>
        /// Construct a new EditedEventArgs object.
        /// </summary>
        /// <param name="rowID">RowID of the edited record.</param>
        /// <param name="exception">Exception that occurred while editing the record, or null if no exception occurred.</param>
        public EditedEventArgs( IDPair rowID, Exception exception )
        {
            _rowID = rowID;
            _exception = exception;
        }

        /// <summary>
        /// Gets the RowID of the edited row.
        /// </summary>
        public IDPair RowID
        {
            get
            {
                return _rowID;
            }
        }

        /// <summary>
        /// Gets the exception which was thrown as a result of the edit operation, or null if no exception was thrown.
        /// </summary>
        public Exception Exception
        {
            get
            {
                return _exception;
            }
        }

        /// <summary>
        /// Sets or gets whether any exception which was thrown as a result of the edit operation has been handled.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// If this property is false (the default), any thrown exception will propogate up the calling stack.  If this property is true, the
        /// exception is considered handled and will be suppressed.
        /// </p>
        /// </remarks>
        [
        DefaultValue( false ),
        Browsable( false )
        ]
        public bool ExceptionHandled
        {
            get
            {
                return _exceptionHandled;
            }
            set
            {
                _exceptionHandled = value;
            }
        }
    }


    /// <summary>
    /// Arguments that are passed to a row updating event's event handler.  
    /// </summary>
    public class RowUpdatingEventArgs : EditingEventArgs
    {
        /// <summary>
        /// Bound values are keyed by column index and unbound values by column key, so the two
        /// kinds are kept in separate tables.
        /// </summary>
        private GridRecord _row;
        private Hashtable _values;
        private Hashtable _oldValues;
        private Dictionary< string, object > _unboundVals;
        private Dictionary< string, object > _oldUnboundVals;

        /// <summary>
        /// Construct a new RowUpdatingEventArgs object.
        /// </summary>
        /// <param name="row">The edited row.</param>
        /// <param name="values">New cell values that will be assigned when the update is committed.</param>
        /// <param name="oldValues">Old cell values from before the update.</param>
        public RowUpdatingEventArgs( GridRecord row, System.Collections.Hashtable values, System.Collections.Hashtable oldValues )
            : base( row.IDPair )
        {
            _row = row;
            _values = values;
            _oldValues = oldValues;
            _unboundVals = new Dictionary< string, object >();
            _oldUnboundVals = new Dictionary< string, object >();
        }

        /// <summary>
        /// Construct a new RowUpdatingEventArgs object.
        /// </summary>
        /// <param name="row">The edited row.</param>
        /// <param name="values">New bound cell values that will be assigned when the update is committed.</param>
        /// <param name="oldValues">Old bound cell values from before the update.</param>
        /// <param name="unboundValues">New unbound cell values that will be assigned when the update is committed.</param>
        /// <param name="oldUnboundValues">Old unbound cell values from before the update.</param>
        public RowUpdatingEventArgs( GridRecord row, 
                                    System.Collections.Hashtable values, 
                                    System.Collections.Hashtable oldValues, 
                                    Dictionary< string, object > unboundValues, 
                                    Dictionary< string, object > oldUnboundValues )
            : base( row.IDPair )
        {
            _row = row;
            _values = values;
            _oldValues = oldValues;
            // Stored as passed. Null dictionaries stay null, unlike in the three-argument
            // overload.
            _unboundVals = unboundValues;
            _oldUnboundVals = oldUnboundValues;
        }

        /// <summary>
        /// Gets the row being updated.
        /// </summary>
        public GridRecord Row
        {
            get
            {
                return _row;
            }
        }

        /// <summary>
        /// New cell values that will be assigned when the update is committed.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The Values hashtable will only contain cell values for columns which are designated as editable via the 
        /// <see cref="UltraGridColumn.AllowUpdate"/> property.  The keys are column indices (Int32), the values are the
        /// new cell values.
        /// </p>
        /// </remarks>
        public Hashtable Values
        {
            get
            {
                // The same Hashtable instance the caller passed, so a handler's changes are seen
                // by the code that commits the update.
                return _values;
            }
        }

        /// <summary>
        /// Gets cell values from before the update.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The OldValues hashtable will only contain cell values for columns which are designated as editable via the 
        /// <see cref="UltraGridColumn.AllowUpdate"/> property.  The keys are column indices (Int32), the values are the
        /// value of the cells before the update.
        /// </p>
        /// </remarks>
        public Hashtable OldValues
        {
            get
            {
                return _oldValues;
            }
        }

        /// <summary>
        /// New unbound cell values that will be assigned when the update is committed.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The UnboundValues hashtable will only contain cell values for columns which are designated as editable via the 
        /// <see cref="UltraGridColumn.AllowUpdate"/> property.  The keys are column keys (string), the values are the
        /// new cell values.
        /// </p>
        /// </remarks>
        public Dictionary< string, object > UnboundValues
        {
            get
            {
                return _unboundVals;
            }
        }

        /// <summary>
        /// Gets old unbound cell values from before the update.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The OldUnboundValues hashtable will only contain cell values for columns which are designated as editable via the 
        /// <see cref="UltraGridColumn.AllowUpdate"/> property.  The keys are column keys (string), the values are the
        /// value of the cells before the update.
        /// </p>
        /// </remarks>
        public Dictionary< string, object > OldUnboundValues
        {
            get
            {
                return _oldUnboundVals;
            }
        }
    }


    /// <summary>
    /// Arguments that are passed to a row updated event's event handler.  
    /// </summary>
    public class RowUpdatedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Construct a new RowUpdatedEventArgs object.
        /// </summary>
        /// <param name="rowID">RowID of the edited row.</param>
        /// <param name="exception">Exception that occurred during the record update, or null if no exception occurred.</param>
        public RowUpdatedEventArgs( IDPair rowID, Exception exception )
            : base( rowID, exception )
        {
        }
    }


    /// <summary>
    /// Arguments that are passed to a rows deleting event's event handler.  
    /// </summary>
    public class RowDeletingEventArgs : EventArgs
    {
        /// <summary>
        /// Unlike EditingEventArgs, this keeps the whole row rather than only its ID, and it has
        /// its own Cancel flag.
        /// </summary>
        private GridRecord _row;
        private bool _cancel;

        /// <summary>
        /// Construct a new RowDeletingEventArgs object.
        /// </summary>
        /// <param name="row">Row that will be deleted.</param>
        public RowDeletingEventArgs( GridRecord row )
        {
            _row = row;
        }

        /// <summary>
        /// Gets the row being deleted.
        /// </summary>
        public GridRecord Row
        {
            get
            {
                return _row;
            }
        }

        /// <summary>
        /// Gets or sets whether the current delete operation should be cancelled.
        /// </summary>
        [
        DefaultValue( false ),
        Browsable( false )
        ]
        public bool Cancel
        {
            get
            {
                return _cancel;
            }
            set
            {
                _cancel = value;
            }
        }
    }


    /// <summary>
    /// Arguments that are passed to a rows deleted event's event handler.  
    /// </summary>
    public class RowDeletedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Construct a new RowsDeletedEventArgs object.
        /// </summary>
        /// <param name="rowID">RowID of the row that was deleted.</param>
        /// <param name="exception">Exception that occurred during the row delete, or null if no exception occurred.</param>
        public RowDeletedEventArgs( IDPair rowID, Exception exception )
            : base( rowID, exception )
        {
        }
    }


    /// <summary>
    /// Arguments that are passed to a row adding event's event handler.  
    /// </summary>
    public class RowAddingEventArgs : EditingEventArgs
    {
        private Hashtable _values;
        private Dictionary< string, object > _unboundVals;

        /// <summary>
        /// Construct a new RowAddingEventArgs object.
        /// </summary>
        /// <param name="values">Values for the new row.</param>
        public RowAddingEventArgs( Hashtable values )
            : base( null )
        {
            // A row being added has no ID yet, so the base gets a null RowID.
            _values = values;
            // Starts empty so handlers can add unbound values without a null check.
            _unboundVals = new Dictionary< string, object >();
        }

        /// <summary>
        /// Construct a new RowAddingEventArgs object.
        /// </summary>
        /// <param name="values">Values for the new bound cells.</param>
        /// <param name="unboundValues">Values for the new unbound cells.</param>
        public RowAddingEventArgs( Hashtable values, Dictionary< string, object > unboundValues )
            : base( null )
        {
            _values = values;
            // Stored as passed; a null here stays null.
            _unboundVals = unboundValues;
        }

        /// <summary>
        /// Gets values for the new (bound) row.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The Values hashtable will only contain cell values for columns which are designated as editable via the 
        /// <see cref="UltraGridColumn.AllowUpdate"/> property.  The keys are column indices (Int32), the values are the
        /// initial cell values for the new row.
        /// </p>
        /// <p class="body">
        /// The UnboundValues hashtable will only contain cell values for columns which are designated as editable via the 
        /// <see cref="UltraGridColumn.AllowUpdate"/> property.  The keys are column keys (string), the values are the
        /// initial cell values for the new row.
        /// </p>
        /// </remarks>
        public Hashtable Values
        {
            get
            {
                return _values;
            }
        }

        /// <summary>
        /// Gets values for the new unbound row.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The UnboundValues hashtable will only contain cell values for columns which are designated as editable via the 
        /// <see cref="UltraGridColumn.AllowUpdate"/> property.  The keys are column keys (string), the values are the
        /// initial cell values for the new row.
        /// </p>
        /// </remarks>
        public Dictionary< string, object > UnboundValues
        {
            get
            {
                return _unboundVals;
            }
        }
    }


    /// <summary>
    /// Arguments that are passed to a row added event's event handler.  
    /// </summary>
    public class RowAddedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Construct a new RowAddedEventArgs object.
        /// </summary>
        /// <param name="rowID">RowID of the new row that was added.</param>
        /// <param name="exception">Exception that occurred during the row add, or null if no exception occurred.</param>
        public RowAddedEventArgs( IDPair rowID, Exception exception )
            : base( rowID, exception )
        {
        }
    }
}
