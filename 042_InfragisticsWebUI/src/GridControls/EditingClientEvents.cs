namespace Infragistics.Web.UI.GridControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web.UI;
    using Infragistics.Web.UI;
    using Infragistics.Web.UI.Framework;

    /// <summary>
    /// Defines the client side events for the <see cref="EditingBehavior"/> class.
    /// </summary>
    public class EditingClientEvents : BehaviorClientEventsBase
    {
        #region Member Variables

        // these are client events only
        private const int RowUpdatingID = 3,
                          RowUpdatedID = 4,
                          RowsDeletingID = 5,
                          RowDeletedID = 6,
                          RowAddingID = 7,
                          RowAddedID = 8,
                          CellValueChangingID = 9,
                          CellValueChangedID = 10,
                          BatchUpdateUndoingID = 11,
                          BatchUpdateUndoneID = 12;

        /// <summary>
        /// The order of these names must match the IDs above, starting at 3. RowUpdating is the
        /// first name and RowUpdatingID is 3, which suggests the base class registers three names
        /// of its own before these.
        /// </summary>
        private static string[] _namesLocal = { "RowUpdating", "RowUpdated",
            "RowsDeleting", "RowsDeleted", "RowAdding", "RowAdded", "CellValueChanging", "CellValueChanged",
            "BatchUpdateUndoing", "BatchUpdateUndone" };

        private const int NumberOfPropertiesLocal = 10;
        /// <summary>
        /// The count is 13: the 3 base entries plus the 10 local ones. If an event is added, update
        /// the ID, the name and this count together.
        /// </summary>
        protected const int NumberOfProperties = 3 + NumberOfPropertiesLocal;

        #endregion // Member Variables

        #region Constructor/Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EditingClientEvents"/> class.
        /// </summary>
        /// <param name="owner">Passes the WebDataGrid that owner of this instance.</param>
        /// <param name="trackViewState">Defines whether the current instance tracks its view-state.</param>
        public EditingClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
        {
            // The local names are appended after the base names, so each ID works as an index into
            // the combined list.
            AddNames(_namesLocal);
        }

        #endregion // Constructor/Destructor

        #region Public Properties

        /// <summary>
        /// Gets or sets the parent <see cref="WebDataGrid"/> instance of this class.
        /// </summary>
        internal WebDataGrid Grid
        {
            get
            {
                // This returns null when the owner is not a WebDataGrid. The Editing property
                // below casts directly, so it would throw in that case.
                return this.Owner as WebDataGrid;
            }
            set
            {
                this.Owner = value;
            }
        }

        #endregion // Public Properties

        #region Private Properties

        private IEditingBehavior Editing
        {
            get
            {
                // This returns null only when there is no owner. If the grid has no editing
                // behavior, the result depends on GetBehaviorByInterface.
                if (this.Owner == null)
                    return null;

                // The behavior is looked up again on every access and is never cached.
                return ((WebDataGrid)this.Owner).Behaviors.GetBehaviorByInterface<IEditingBehavior>();
            }
        }
        #endregion //Private Properties

        #region Client Events

        /// <summary>
        /// Gets or sets the client event handler that will be invoked before updating local row data.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelUpdateRowEventArgs")]
        [LocalizedDescription("LD_CV_RowUpdating")]
        public string RowUpdating
        {
            get { return GetProperty(RowUpdatingID); }
            set { SetProperty(RowUpdatingID, value); }
        }

        /// <summary>
        /// Gets or sets the client event handler that will be invoked after the local row data has been updated.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowUpdatedEventArgs")]
        [LocalizedDescription("LD_CV_RowUpdated")]
        public string RowUpdated
        {
            get { return GetProperty(RowUpdatedID); }
            set { SetProperty(RowUpdatedID, value); }
        }

        /// <summary>
        /// Gets or sets the client event handler that will be invoked before deleting local rows.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelRowsDeletingEventArgs")]
        [LocalizedDescription("LD_CV_RowsDeleting")]
        public string RowsDeleting
        {
            get { return GetProperty(RowsDeletingID); }
            set { SetProperty(RowsDeletingID, value); }
        }

        /// <summary>
        /// Gets or sets the client event handler that will be invoked after deleting local rows.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowsDeletedEventArgs")]
        [LocalizedDescription("LD_CV_RowDeleted")]
        public string RowDeleted
        {
            get { return GetProperty(RowDeletedID); }
            set { SetProperty(RowDeletedID, value); }
        }

        /// <summary>
        /// Gets or sets the client event handler that will be invoked before adding a local row.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelAddRowEventArgs")]
        [LocalizedDescription("LD_CV_RowAdding")]
        public string RowAdding
        {
            get { return GetProperty(RowAddingID); }
            set { SetProperty(RowAddingID, value); }
        }

        /// <summary>
        /// Gets or sets the client event handler that will be invoked after adding a local row.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowAddedEventArgs")]
        [LocalizedDescription("LD_CV_RowAdded")]
        public string RowAdded
        {
            get { return GetProperty(RowAddedID); }
            set { SetProperty(RowAddedID, value); }
        }

        /// <summary>
        /// Gets or sets the client event handler that will be invoked before the value of a cell changes.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelCellValueChangeEventArgs")]
        [LocalizedDescription("LD_CV_CellValueChanging")]
        public string CellValueChanging
        {
            get { return GetProperty(CellValueChangingID); }
            set { SetProperty(CellValueChangingID, value); }
        }

        /// <summary>
        /// Gets or sets the client event handler that will be invoked after the value of a cell changes.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellValueChangedEventArgs")]
        [LocalizedDescription("LD_CV_CellValueChanged")]
        public string CellValueChanged
        {
            get { return GetProperty(CellValueChangedID); }
            set { SetProperty(CellValueChangedID, value); }
        }

        /// <summary>
        /// Gets or sets the client-side handler that will be invoked before the undo of the last recorded action in the editing "batch update".
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoingEventArgsEventArgs")]
        [LocalizedDescription("LD_CV_BatchUpdateUndoing")]
        public string BatchUpdateUndoing
        {
            get { return GetProperty(BatchUpdateUndoingID); }
            set { SetProperty(BatchUpdateUndoingID, value); }
        }

        /// <summary>
        /// Gets or sets the client-side handler that will be invoked after the undo of the last recorded action in the editing "batch update".
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoneEventArgs")]
        [LocalizedDescription("LD_CV_BatchUpdateUndone")]
        public string BatchUpdateUndone
        {
            get { return GetProperty(BatchUpdateUndoneID); }
            set { SetProperty(BatchUpdateUndoneID, value); }
        }

        #endregion // Client Events

        #region Overrides

        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // When batch updating is off, adding, updating or deleting rows posts back at once so
            // the server can apply the change: asynchronously if the grid has AJAX enabled, as a
            // full postback otherwise. During batch updating these events fall through to the base
            // flags.
            if (indexOfClientEventName == RowUpdatingID && !this.Editing.BatchUpdating)
            {
                return this.Grid.EnableAjax == true ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
            }

            if (indexOfClientEventName == RowsDeletingID && !this.Editing.BatchUpdating)
            {
                return this.Grid.EnableAjax == true ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
            }

            if (indexOfClientEventName == RowAddingID && !this.Editing.BatchUpdating)
            {
                return this.Grid.EnableAjax == true ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
            }

            // Every event other than RowUpdating, RowsDeleting and RowAdding, and those three
            // during batch updating, keep the flag the base class gives.
            return base.PostBackAction(indexOfClientEventName);
        }

        #endregion
    }

    /// <summary>
    /// An <see cref="EventArgs"/> derived object which contains information about the row which is involved in the CRUD operation.
    /// </summary>
    public class EditingEventArgs : EventArgs
    {
        #region Member variables

        private IDPair _rowID;
        private bool _cancel;

        #endregion Member variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EditingEventArgs"/> class using the specified <see cref="IDPair"/> instance.
        /// </summary>
        /// <param name="rowID">The ID of the row.</param>
        public EditingEventArgs(IDPair rowID)
        {
            // The row ID may be null. RowAddingEventArgs passes null.
            _rowID = rowID;
        }

        #endregion Constructor

        #region Public properties

        /// <summary>
        /// Gets the ID of the row.
        /// </summary>
        public IDPair RowID
        {
            get { return _rowID; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the appropriate CRUD operation should be canceled.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        #endregion Public properties
    }

    /// <summary>
    /// An <see cref="EventArgs"/> derived object which contains information about the row which is involved in the CRUD operation.
    /// </summary>
    public class EditedEventArgs : EventArgs
    {
        #region Member variables

        private IDPair _rowID;
        private Exception _exception;
        private bool _exceptionHandled;

        #endregion Member variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EditedEventArgs"/> class using the specified <see cref="IDPair"/> instance.
        /// </summary>
        /// <param name="rowID">The ID of the row.</param>
        /// <param name="exception">The exception.</param>
        public EditedEventArgs(IDPair rowID, Exception exception)
        {
            _rowID = rowID;
            // The exception is null when the operation succeeded.
            _exception = exception;
        }

        #endregion Constructor

        #region Public properties

        /// <summary>
        /// Gets the ID of the row.
        /// </summary>
        public IDPair RowID
        {
            get { return _rowID; }
        }

        /// <summary>
        /// The exception which is thrown by the underlying datasource during update/delete row operations.
        /// </summary>
        public Exception Exception
        {
            get { return _exception; }
        }

        /// <summary>
        /// Gets or sets a value indicating that the exception is handled.
        /// </summary>
        public bool ExceptionHandled
        {
            get { return _exceptionHandled; }
            set { _exceptionHandled = value; }
        }

        #endregion Public properties
    }

    /// <summary>
    /// An <see cref="EditingEventArgs"/> derived object which contains information about the row values which are about to be edited.
    /// </summary>
    public class RowUpdatingEventArgs : EditingEventArgs
    {
        #region Member variables

        GridRecord _row;

        System.Collections.Hashtable _values;
        System.Collections.Hashtable _oldValues;
        System.Collections.Generic.Dictionary<string, object> _unboundVals;
        System.Collections.Generic.Dictionary<string, object> _oldUnboundVals;

        #endregion Member variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RowUpdatingEventArgs"/> class using the specified data values.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="values">The collection of new values.</param>
        /// <param name="oldValues">The collection of the current (old) values.</param>
        public RowUpdatingEventArgs(GridRecord row, System.Collections.Hashtable values, System.Collections.Hashtable oldValues)
            : base(row.IDPair)
        {
            // This constructor stores empty unbound dictionaries rather than null, so handlers can
            // read UnboundValues without a null check.
            _row = row;
            _values = values;
            _oldValues = oldValues;
            _unboundVals = new System.Collections.Generic.Dictionary<string, object>();
            // The overload that takes dictionaries stores exactly what it is given, which may be
            // null.
            _oldUnboundVals = new System.Collections.Generic.Dictionary<string, object>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RowUpdatingEventArgs"/> class using the specified data values.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="values">The collection of new bound values.</param>
        /// <param name="oldValues">The collection of the current (old) bound values.</param>
        /// <param name="unboundValues">The collection of new unbound values.</param>
        /// <param name="oldUnboundValues">The collection of the current (old) unbound values.</param>
        public RowUpdatingEventArgs(GridRecord row, System.Collections.Hashtable values, System.Collections.Hashtable oldValues, System.Collections.Generic.Dictionary<string, object> unboundValues, System.Collections.Generic.Dictionary<string, object> oldUnboundValues)
            : base(row.IDPair)
        {
            _row = row;
            _values = values;
            _oldValues = oldValues;
            _unboundVals = unboundValues;
            _oldUnboundVals = oldUnboundValues;
        }

        #endregion Constructor

        #region Public properties

        /// <summary>
        /// Gets the row.
        /// </summary>
        public GridRecord Row
        {
            get { return _row; }
        }

        /// <summary>
        /// Gets the collection of new values.
        /// </summary>
        public System.Collections.Hashtable Values
        {
            get { return _values; }
        }

        /// <summary>
        /// Gets the collection of the current (old) values.
        /// </summary>
        public System.Collections.Hashtable OldValues
        {
            get { return _oldValues; }
        }

        /// <summary>
        /// Gets the collection of the new unbound values.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> UnboundValues
        {
            get { return _unboundVals; }
        }

        /// <summary>
        /// Gets the collection of the current (old) unbound values.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> OldUnboundValues
        {
            get { return _oldUnboundVals; }
        }
        #endregion Public properties
    }

    /// <summary>
    /// The arguments for the <see cref="WebDataGrid.RowUpdated"/> event.
    /// </summary>
    public class RowUpdatedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RowUpdatedEventArgs"/> class using the specified <see cref="IDPair"/> instance.
        /// </summary>
        /// <param name="rowID">The ID of the row.</param>
        /// <param name="exception">The exception.</param>
        public RowUpdatedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception) { }
    }

    /// <summary>
    /// An <see cref="EventArgs"/> derived object which contains information about the row which is about to be deleted.
    /// </summary>
    public class RowDeletingEventArgs : EventArgs
    {
        #region Member variables

        private bool _cancel;
        GridRecord _row;

        #endregion Member variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RowDeletingEventArgs"/> class using the specified <see cref="GridRecord"/> instance.
        /// </summary>
        /// <param name="row">The row.</param>
        public RowDeletingEventArgs(GridRecord row)
        {
            _row = row;
        }

        #endregion Constructor

        #region Public properties

        /// <summary>
        /// Gets the row.
        /// </summary>
        public GridRecord Row
        {
            get { return _row; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the appropriate CRUD operation should be canceled.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
        #endregion Public properties
    }

    /// <summary>
    /// The arguments for the <see cref="WebDataGrid.RowDeleted"/> event.
    /// </summary>
    public class RowDeletedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RowDeletedEventArgs"/> class using the specified <see cref="IDPair"/> instance.
        /// </summary>
        /// <param name="rowID">The ID of the row.</param>
        /// <param name="exception">The exception.</param>
        public RowDeletedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception) { }
    }

    /// <summary>
    /// An <see cref="EditingEventArgs"/> derived object which contains information about the values of the new row which is about to be added.
    /// </summary>
    public class RowAddingEventArgs : EditingEventArgs
    {
        #region Member variables

        System.Collections.Hashtable _values;
        System.Collections.Generic.Dictionary<string, object> _unboundVals;

        #endregion Member variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RowAddingEventArgs"/> class using the specified the specified bound values.
        /// </summary>
        /// <param name="values">The values.</param>
        public RowAddingEventArgs(System.Collections.Hashtable values)
            : base(null)
        {
            _values = values;
            // A row being added has no ID yet, so the base is given null.
            _unboundVals = new System.Collections.Generic.Dictionary<string, object>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RowAddingEventArgs"/> class using the specified the specified bound and unbound values.
        /// </summary>
        /// <param name="values">The bound values.</param>
        /// <param name="unboundValues">The unbound values.</param>
        public RowAddingEventArgs(System.Collections.Hashtable values, System.Collections.Generic.Dictionary<string, object> unboundValues)
            : base(null)
        {
            _values = values;
            _unboundVals = unboundValues;
        }

        #endregion Constructor

        #region Public properties

        /// <summary>
        /// Gets the values.
        /// </summary>
        public System.Collections.Hashtable Values
        {
            get { return _values; }
        }

        /// <summary>
        /// Gets the collection of the new unbound values.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> UnboundValues
        {
            get { return _unboundVals; }
        }

        #endregion Public properties
    }

    /// <summary>
    /// The arguments for the <see cref="WebDataGrid.RowAdded"/> event.
    /// </summary>
    public class RowAddedEventArgs : EditedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RowAddedEventArgs"/> class using the specified <see cref="IDPair"/> and Exception instance.
        /// </summary>
        /// <param name="rowID">The ID of the row.</param>
        /// <param name="exception">The exception.</param>
        public RowAddedEventArgs(IDPair rowID, Exception exception)
            : base(rowID, exception) { }
    }
    #region ClientBeforeUpdateTemplate Related Things

    /// <summary>
    /// Defines a Web Control that has an association with a value in the colum 
    /// that is being updated with the ClientBeforeUpdateTemplate property.
    /// </summary>
    /// <exclude/>
    public class RowEditingClientBinding : Framework.ObjectBase, ICollectionObject
    {
        private const int ColumnKeyProp = 0,
                          ControlIDProp = 1,
                          GetValueJSProp = 2,
                          SetValueJSProp = 3;

        private RowEditingClientBindingCollection _parentCollection;

        /// <summary>
        /// Gets or sets value indicationg which column 
        /// the current controls is associated with.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WDG_B_ERT_P_ColumnKey")]
        public string ColumnKey
        {
            get { return GetValue(ColumnKeyProp, string.Empty); }
            set { SetValue(ColumnKeyProp, value); }
        }

        /// <summary>
        /// Gets or sets the string identifier of the control that is assigned to the at the current row template definiition.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WDG_B_ERT_P_ControlID")]
        public string ControlID
        {
            get { return GetValue(ControlIDProp, string.Empty); }
            set { SetValue(ControlIDProp, value); }
        }

        /// <summary>
        /// Gets or sets the JavaScript function code that returns the value of the control in the current binding. Use the {ClientID} and {UniqueID} place-holders whenever you need to obtain the ClientID or the UniqueID property values of the current control.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WDG_B_ERT_P_GetValueJavaScript")]
        public string GetValueJavaScript
        {
            get { return GetValue(GetValueJSProp, string.Empty); }
            set { SetValue(GetValueJSProp, value); }
        }

        /// <summary>
        /// Gets or sets the JavaScript function that sets the value of the control in the current binding. Use the {ClientID}, {UniqueID} and {value} in the code when you need to reference the control ClientID/UniqueID whithin a code for getting its value and the new value which will need to be set to the control.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WDG_B_ERT_P_SetValueJavaScript")]
        public string SetValueJavaScript
        {
            get { return GetValue(SetValueJSProp, string.Empty); }
            set { SetValue(SetValueJSProp, value); }
        }

        #region Overrides of ObjectBase
        /// <summary>
        /// Returns the number of properties in the object.
        /// </summary>
        protected override int PropCount { get { return 4; } }

        /// <summary>
        /// Gets the object identifier that is required for maintaining the view state of the object.
        /// </summary>
        protected internal override string FullAddress
        {
            // The column key doubles as the view-state address, so bindings that share a key would
            // collide.
            get { return ColumnKey; }
        }

        /// <summary>
        /// Normally, this method can be thought of like ToString. It converts the DataObject's data into serialized client objects.
        /// </summary>
        protected override void SaveClientProperties()
        {
            // Without a parent collection that was created with a template (the binding was never
            // added, or the collection was built with the parameterless constructor) no control is
            // found.
            Control c = (_parentCollection != null && _parentCollection.RowEditing != null) ? _parentCollection.RowEditing.FindControlInTemplate(this.ControlID) : null;
            // The client IDs are written only when the control is found in the template. Otherwise
            // the client gets only the base properties.
            if (c != null)
            {
                WriteClientOnlyProperty("cid", c.ClientID);
                WriteClientOnlyProperty("uid", c.UniqueID);
            }
            base.SaveClientProperties();
        }

        #endregion

        #region ICollectionObject Members
        string ICollectionObject.GetObjectType()
        {
            return "RowEditingClientBinding";
        }

        /// <summary>
        /// This clears the parent, so after removal Index returns -1 and SaveClientProperties would
        /// throw.
        /// </summary>
        void ICollectionObject.OnRemovedFromCollection(Framework.ObjectCollection owner)
        {
            _parentCollection = null;
        }

        void ICollectionObject.OnAddedToCollection(Framework.ObjectCollection owner)
        {
            // The parent stays null if the owner is any other collection type.
            _parentCollection = owner as RowEditingClientBindingCollection;
        }

        void ICollectionObject.SetDirty()
        {

        }

        int ICollectionObject.Index
        {
            get
            {
                if (_parentCollection != null)
                {
                    return _parentCollection.IndexOf(this);
                }
                else
                {
                    return -1;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// A collection which holds UpdateControlBinding instances.
    /// </summary>
    /// <exclude/>
    public class RowEditingClientBindingCollection : Infragistics.Web.UI.Framework.ObjectCollection
    {
        #region Member Variables
        /// <summary>
        /// Each row holds three strings: the full type name, the getter script and the setter
        /// script. Both lookups index into a row at [1] and [2], so every row needs all three
        /// strings.
        /// </summary>
        private static string[][] _supportedControls = {
                                          new string[] { "System.Web.UI.WebControls.TextBox", 
                                                         "$get({ClientID}).value", 
                                                         "$get({ClientID}).value={value} == null ? '' : {value}"},
                                          new string[] { "System.Web.UI.WebControls.CheckBox", 
                                                         "$get({ClientID}).checked", 
                                                         "$get({ClientID}).checked={value}" }, 
                                          new string[] { "System.Web.UI.WebControls.Calendar", 
                                                         "$get({ClientID}).value", 
                                                         "$get({ClientID}).value={value}" }, 
                                          new string[] { "System.Web.UI.WebControls.DropDownList", 
                                                         "$get({ClientID}).value", 
                                                         "$get({ClientID}).value={value}" }, 
                                          new string[] { "System.Web.UI.WebControls.ListBox", 
                                                         "$get({ClientID}).value", 
                                                         "$get({ClientID}).value={value}" }, 
                                          new string[] { "System.Web.UI.WebControls.RadioButtonList", 
                                                         "(function(){\r\n" +
                                                         "\tvar r_b_elems=document.getElementsByName({UniqueID});\r\n" +
                                                         "\tfor(var i=0;i<r_b_elems.length;i++)\r\n" +
                                                         "\t\tif(r_b_elems[i].checked)\r\n" +
                                                         "\t\t\treturn r_b_elems[i].value;\r\n" +
                                                         "\treturn null;\r\n" +
                                                         "})()", 
                                                         "{\r\n" +
                                                         "\tvar $rbl$=document.getElementsByName({UniqueID});\r\n" +
                                                         "\tfor(var $i$=0;$i$<$rbl$.length;$i$++)\r\n" +
                                                         "\t\tif($rbl$[$i$].checked=($rbl$[$i$].value=={value} ? true : false))\r\n" +
                                                         "\t\t\tbreak;\r\n" +
                                                         "}" }, 
                                          new string[] { "Infragistics.WebUI.WebCombo.WebCombo", 
                                                         "igcmbo_getComboById({ClientID}).getValue()", 
                                                         "igcmbo_getComboById({ClientID}).setValue({value})" }, 
                                          new string[] { "Infragistics.WebUI.WebDataInput.WebTextEdit", 
                                                         "igedit_getById({ClientID}).getValue()", 
                                                         "igedit_getById({ClientID}).setValue({value})" }, 
                                          new string[] { "Infragistics.WebUI.WebDataInput.WebNumericEdit", 
                                                         "igedit_getById({ClientID}).getValue()", 
                                                         "igedit_getById({ClientID}).setValue({value})" }, 
                                          new string[] { "Infragistics.WebUI.WebDataInput.WebCurrencyEdit", 
                                                         "igedit_getById({ClientID}).getValue()", 
                                                         "igedit_getById({ClientID}).setValue({value})" }, 
                                          new string[] { "Infragistics.WebUI.WebDataInput.WebDateTimeEdit", 
                                                         "igedit_getById({ClientID}).getValue()", 
                                                         "igedit_getById({ClientID}).setValue({value})" }, 
                                          new string[] { "Infragistics.WebUI.WebDataInput.WebMaskEdit", 
                                                         "igedit_getById({ClientID}).getValue()", 
                                                         "igedit_getById({ClientID}).setValue({value})" }, 
                                          new string[] { "Infragistics.WebUI.WebDataInput.WebPercentEdit", 
                                                         "igedit_getById({ClientID}).getValue()", 
                                                         "igedit_getById({ClientID}).setValue({value})" },
                                          new string[] { "Infragistics.WebUI.WebSchedule.WebDateChooser", 
                                                         "igdrp_getComboById({ClientID}).getValue()", 
                                                         "igdrp_getComboById({ClientID}).setValue({value})" },
                                          new string[] { "Infragistics.Web.UI.EditorControls.WebTextEditor", 
                                                         "$find({ClientID}).get_value()", 
                                                         "$find({ClientID}).set_value({value})" },
                                          new string[] { "Infragistics.Web.UI.EditorControls.WebMaskEditor", 
                                                         "$find({ClientID}).get_value()", 
                                                         "$find({ClientID}).set_value({value})" },
                                          new string[] { "Infragistics.Web.UI.EditorControls.WebNumericEditor", 
                                                         "$find({ClientID}).get_value()", 
                                                         "$find({ClientID}).set_value({value})" },
                                          new string[] { "Infragistics.Web.UI.EditorControls.WebPercentEditor", 
                                                         "$find({ClientID}).get_value()", 
                                                         "$find({ClientID}).set_value({value})" },
                                          new string[] { "Infragistics.Web.UI.EditorControls.WebCurrencyEditor", 
                                                         "$find({ClientID}).get_value()", 
                                                         "$find({ClientID}).set_value({value})" },
                                          new string[] { "Infragistics.Web.UI.EditorControls.WebDateTimeEditor", 
                                                         "$find({ClientID}).get_value()", 
                                                         "$find({ClientID}).set_value({value})" },
                                          new string[] { "Infragistics.Web.UI.EditorControls.WebDatePicker", 
                                                         "$find({ClientID}).get_value()", 
                                                         "$find({ClientID}).set_value({value})" },
                                          new string[] { "Infragistics.Web.UI.EditorControls.WebMonthCalendar", 
                                                         "$find({ClientID}).get_value()", 
                                                         "$find({ClientID}).set_value({value})" },
                                          new string[] { "Infragistics.Web.UI.EditorControls.WebRating", 
                                                         "$find({ClientID}).get_value()", 
                                                         "$find({ClientID}).set_value({value})" },
                                      };
        /// <summary>
        /// Types listed here never get getter or setter script, even if they also appear in the
        /// supported list. They are also skipped when the control tree is flattened.
        /// </summary>
        private static string[] _excludedControls = { "System.Web.UI.WebControls.Label", 
                                                      "System.Web.UI.WebControls.BaseDataList", 
                                                      "System.Web.UI.WebControls.Button",
                                                      "System.Web.UI.WebControls.TableRow",
                                                      "System.Web.UI.WebControls.Table",
                                                      "System.Web.UI.WebControls.TableCell",
                                                      "System.Web.UI.WebControls.Image",
                                                      "System.Web.UI.WebControls.LinkButton",
                                                      "System.Web.UI.WebControls.DataListItem",
                                                      "System.Web.UI.WebControls.FileUpload",
                                                      "System.Web.UI.WebControls.HyperLink",
                                                      "System.Web.UI.WebControls.LoginName",
                                                      "System.Web.UI.WebControls.Panel",
                                                      "System.Web.UI.WebControls.SiteMapNodeItem",
                                                      "System.Web.UI.WebControls.ValidationSummary" };

        /// <summary>
        /// These maps are shared by all instances and filled on first construction or first
        /// static lookup.
        /// </summary>
        private static Hashtable _supportedControlMap;
        private static Hashtable _excludedControlMap;

        private RowEditingTemplate _editRow;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance List.
        /// </summary>
        public RowEditingClientBindingCollection()
        {
            InitStaticFields();
        }

        /// <summary>
        /// Initializes a new instance List.
        /// </summary>
        public RowEditingClientBindingCollection(RowEditingTemplate editRow)
        {
            _editRow = editRow;
            InitStaticFields();
        }
        #endregion // Constructors

        #region Public Properties

        /// <summary>
        /// Gets the template that owns this instance.
        /// </summary>
        public RowEditingTemplate RowEditing
        {
            get { return _editRow; }
        }
        #endregion // Public Properties

        #region Public Methods
        private static void InitStaticFields()
        {
            // This lazy check is not synchronized. Two threads that construct at the same moment
            // may both fill the maps, and both produce the same content.
            if (_supportedControlMap == null)
            {
                // The map goes from a full type name to its row index in _supportedControls. If a
                // type name were listed twice, the later row would win.
                _supportedControlMap = new Hashtable(10);
                for (int i = 0; i < _supportedControls.Length; i++)
                    _supportedControlMap[_supportedControls[i][0]] = i;
            }

            if (_excludedControlMap == null)
            {
                _excludedControlMap = new Hashtable(10);
                for (int i = 0; i < _excludedControls.Length; i++)
                    _excludedControlMap[_excludedControls[i]] = i;
            }
        }

        /// <summary>
        /// Returns the JavaScript function which returns the value of a control belonging to a control type that cane be edited in the ClientBeforeUpdateTemplate.
        /// </summary>
        public static string JavaScriptGetter(Type controlType)
        {
            if (controlType == null)
                return string.Empty;
            return JavaScriptGetter(controlType.FullName);
        }

        /// <summary>
        /// Returns the JavaScript function which returns the value of a control belonging to a control type that cane be edited in the ClientBeforeUpdateTemplate.
        /// </summary>
        public static string JavaScriptGetter(string controlTypeName)
        {
            // Hashtable indexing returns null for a missing key, so an unknown type gives an empty
            // string. A null type name would throw from the Hashtable.
            InitStaticFields();
            if (_excludedControlMap[controlTypeName] == null)
                if (_supportedControlMap[controlTypeName] != null)
                    return _supportedControls[(int)_supportedControlMap[controlTypeName]][1];

            return string.Empty;
        }

        /// <summary>
        /// Returns the JavaScript function which sets a new value of a control belonging to a control type that cane be edited in the ClientBeforeUpdateTemplate.
        /// </summary>
        public static string JavaScriptSetter(Type controlType)
        {
            if (controlType == null)
                return string.Empty;
            return JavaScriptSetter(controlType.FullName);
        }

        /// <summary>
        /// Returns the JavaScript function which sets a new value of a control belonging to a control type that cane be edited in the ClientBeforeUpdateTemplate.
        /// </summary>
        public static string JavaScriptSetter(string controlTypeName)
        {
            // This follows the same rules as the getter, but returns the setter script at index 2.
            InitStaticFields();
            if (_excludedControlMap[controlTypeName] == null)
                if (_supportedControlMap[controlTypeName] != null)
                    return _supportedControls[(int)_supportedControlMap[controlTypeName]][2];

            return string.Empty;
        }

        /// <summary>
        /// Synchronizes the bindings with the controls of the template.
        /// </summary>
        public void SyncWithControls(ControlCollection controls)
        {
        }

        /// <summary>
        /// Flattening is depth-first, with each parent added before its children. Children of
        /// excluded controls are still visited.
        /// </summary>
        private void StraightenControlCollection(ControlCollection controls, List<System.Web.UI.WebControls.WebControl> list)
        {
            foreach (Control control in controls)
            {
                if (control is System.Web.UI.WebControls.WebControl && _excludedControlMap[control.GetType().FullName] == null)
                    list.Add(control as System.Web.UI.WebControls.WebControl);
                StraightenControlCollection(control.Controls, list);
            }
        }

        /// <summary>
        /// The method handles returning the position of a control in the straight array.
        /// </summary>
        /// <param name="control">The control which position needs to be returned.</param>
        protected internal int GetControlPosition(System.Web.UI.WebControls.WebControl control)
        {
            // This matches on ControlID, not ColumnKey, and returns the first binding that
            // matches. It returns -1 if there is no match, including when the control's ID is null
            // and no binding has a null ControlID.
            for (int i = 0; i < this.Count; ++i)
            {
                if (this[i].ControlID == control.ID)
                    return i;
            }

            return -1;
        }
        #endregion // Public Methods

        #region Collection methods
        #region Create...

        /// <summary>
        /// Creates an item of the specified type.
        /// </summary>
        /// <param name="objectType">The string value which identifies the type of a collection item that is stored in the collection.</param>
        /// <returns>An ObjectBase derived instance.</returns>
        protected internal override Infragistics.Web.UI.Framework.ICollectionObject CreateCollectionObject(string objectType)
        {
            if (objectType == "RowEditingClientBinding")
                return new RowEditingClientBinding();
            return null;
        }
        #endregion // Create...

        #region Add, Item
        public virtual int Add(RowEditingClientBinding item)
        {
            // The item is added first, then it starts tracking view state if the collection
            // already does, and only then is it told who its parent is. SaveClientProperties
            // relies on that parent reference.
            int index = base.InternalAdd(item);
            if (((IStateManager)this).IsTrackingViewState)
                ((IStateManager)item).TrackViewState();

            // Let the item know that it now belongs to a collection
            ((ICollectionObject)item).OnAddedToCollection(this);
            return index;
        }

        /// <summary>
        /// Gets or sets the UpdateControlBinding by position (indexer, sets Items[]).
        /// </summary>
        /// <exclude/>
        public new RowEditingClientBinding this[int index]
        {
            get { return (RowEditingClientBinding)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Gets the item based on its 'Id'.
        /// </summary>
        /// <exclude/>
        public RowEditingClientBinding this[string columnKey]
        {
            get
            {
                // This is a linear search on ColumnKey. If keys are duplicated, the first one
                // wins. It returns null when nothing matches.
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].ColumnKey == columnKey)
                        return this[i];
                }
                return null;
            }
        }
        #endregion // Add, Item
        #endregion // Collection methods
    }

    public class RowEditingClientEvents : BehaviorClientEventsBase
    {
        #region Member Variables

        // these are client events only
        private const int TemplateOpeningID = 3,
                          TemplateOpenedID = 4,
                          TemplateClosingID = 5,
                          TemplateClosedID = 6;

        private RowEditingTemplate _editRow;

        /// <summary>
        /// Unlike the static array in EditingClientEvents, this array belongs to each instance. Its
        /// order must match the IDs starting at 3.
        /// </summary>
        private string[] _namesLocal = { "TemplateOpening", "TemplateOpened",
            "TemplateClosing", "TemplateClosed" };

        private const int NumberOfPropertiesLocal = 4;
        /// <summary>
        /// The count is 7: the 3 base entries plus the 4 template events.
        /// </summary>
        protected const int NumberOfProperties = 3 + NumberOfPropertiesLocal;

        #endregion // Member Variables

        #region Constructor/Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RowEditingClientEvents"/> class.
        /// </summary>
        /// <param name="owner">Passes the WebDataGrid that owner of this instance.</param>
        /// <param name="editRow">The row editing template that owns this instance.</param>
        /// <param name="trackViewState">Defines whether the current instance tracks its view-state.</param>
        public RowEditingClientEvents(WebDataGrid owner, RowEditingTemplate editRow, bool trackViewState) : base(owner, trackViewState)
        {
            // The names are registered before the template is stored. The order does not matter
            // here, because neither step reads the other.
            AddNames(_namesLocal);
            _editRow = editRow;
        }

        #endregion // Constructor/Destructor

        #region Properties
        private RowEditingTemplate EditRow { get { return _editRow; } }
        #endregion // Properties

        #region Client Events

        /// <summary>
        /// Gets or sets the client event that is to be invoked when the edit becomes active.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")]
        [LocalizedDescription("LE_RowEditTemplate_TemplateOpening")]
        public string TemplateOpening
        {
            get { return GetProperty(TemplateOpeningID); }
            set { SetProperty(TemplateOpeningID, value); }
        }

        /// <summary>
        /// Gets or sets the client event that is to be invoked when the edit is opened.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")]
        [LocalizedDescription("LE_RowEditTemplate_TemplateOpened")]
        public string TemplateOpened
        {
            get { return GetProperty(TemplateOpenedID); }
            set { SetProperty(TemplateOpenedID, value); }
        }

        /// <summary>
        /// Gets or sets the client event that is to be invoked when the edit closes.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")]
        [LocalizedDescription("LE_RowEditTemplate_TemplateClosing")]
        public string TemplateClosing
        {
            get { return GetProperty(TemplateClosingID); }
            set { SetProperty(TemplateClosingID, value); }
        }

        /// <summary>
        /// Gets or sets the client event that will be invoked when the template closes.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")]
        [LocalizedDescription("LE_RowEditTemplate_TemplateClosed")]
        public string TemplateClosed
        {
            get { return GetProperty(TemplateClosedID); }
            set { SetProperty(TemplateClosedID, value); }
        }

        #endregion // Client Events
    }

    #endregion // ClientBeforeUpdateTemplate Related Things
}
