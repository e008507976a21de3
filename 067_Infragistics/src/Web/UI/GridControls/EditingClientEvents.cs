using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A class to describe the events that can be wired to JavaScript functions when performing editing
	/// operations (update, delete, insert).
	/// </summary>
	public class EditingClientEvents : BehaviorClientEventsBase
	{
		/// <summary>
		/// These IDs are the indices that GetProperty, SetProperty and PostBackAction use to tell
		/// the events apart. Their order from 3 to 10 follows the order of _namesLocal, so adding,
		/// removing or reordering an event means changing both together.
		/// </summary>
		private const int RowUpdatingID  = 3;
		private const int RowUpdatedID   = 4;
		private const int RowsDeletingID = 5;
		private const int RowDeletedID   = 6;
		private const int RowAddingID    = 7;
		private const int RowAddedID	 = 8;
		private const int CellValueChangingID	 = 9;
		private const int CellValueChangedID	 = 10;
		private RowAdding _addNewRow; 

		/// <summary>
		/// Instantiate a set of client-side events for defining JavaScripts functions to run in client-side
		/// response to editing events 
		/// </summary>
		public EditingClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Registers this class's event names in addition to those of the base class.
			AddNames(_namesLocal);
		}

		/// <summary>
		/// Uses "as", so this is null when the owner is not a WebDataGrid.
		/// </summary>
		internal WebDataGrid Grid
		{
			get
			{
				return Owner as WebDataGrid;
			}
			set
			{
				Owner = value;
			}
		}

		/// <summary>
		/// Returns null when there is no owner. Otherwise it casts Owner directly, so an owner that
		/// is not a WebDataGrid throws here, while Grid returns null instead.
		/// </summary>
		private IEditingBehavior Editing
		{
			get
			{
				if (Owner == null)
				{
					return null;
				}
				return ((WebDataGrid)Owner).Behaviors.GetBehaviorByInterface<IEditingBehavior>();
			}
		}
		/// <summary>
		/// Gets or sets the JavaScript Function to be invoked by the ClientEvent.  The JavaScript ClientEvent RowUpdating is raised before the grid is re-rendered (already within the current page cycle) tells an editable grid to save its data.
		/// </summary>
		[LocalizedDescription("LD_CV_RowUpdating")]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelUpdateRowEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
				typeof(UITypeEditor))]
		public string RowUpdating
		{
			get
			{
				return GetProperty(RowUpdatingID);
			}
			set
			{
				SetProperty(RowUpdatingID, value);
			}
		}

		/// <summary>
		/// Gets or sets the JavaScript Function to be invoked by the ClientEvent.  Handle this event to take action after a row is successfully updates in the grid.
		/// </summary>
		[LocalizedDescription("LD_CV_RowUpdated")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowUpdatedEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
				typeof(UITypeEditor))]
		public string RowUpdated
		{
			get
			{
				return GetProperty(RowUpdatedID);
			}
			set
			{
				SetProperty(RowUpdatedID, value);
			}
		}

		/// <summary>
		/// Gets or sets the JavaScript Function to be invoked by the ClientEvent.  Equivalent of OnRowDeleting, this event occurs before the grid deletes a record.
		/// </summary>
		[LocalizedDescription("LD_CV_RowsDeleting")]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelRowsDeletingEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
				typeof(UITypeEditor))]
		public string RowsDeleting
		{
			get
			{
				return GetProperty(RowsDeletingID);
			}
			set
			{
				SetProperty(RowsDeletingID, value);
			}
		}

		/// <summary>
		/// Gets or sets the JavaScript Function to be invoked by the ClientEvent.  The RowDeleted ClientEvent occurs when a record is deleted.
		/// </summary>
		[LocalizedDescription("LD_CV_RowDeleted")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowsDeletedEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
				typeof(UITypeEditor))]
		public string RowDeleted
		{
			get
			{
				return GetProperty(RowDeletedID);
			}
			set
			{
				SetProperty(RowDeletedID, value);
			}
		}

		/// <summary>
		/// Gets or sets the JavaScript Function to be invoked by the ClientEvent.  Handle this event to take action before a row is added, such as to validate the data.
		/// </summary>
		[LocalizedDescription("LD_CV_RowAdding")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelAddRowEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
				typeof(UITypeEditor))]
		public string RowAdding
		{
			get
			{
				return GetProperty(RowAddingID);
			}
			set
			{
				SetProperty(RowAddingID, value);
			}
		}

		/// <summary>
		/// Gets or sets the JavaScript Function to be invoked by the ClientEvent.  Handle this event to take action such as to refresh the data after a row has been added.
		/// </summary>
		[LocalizedDescription("LD_CV_RowAdded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowAddedEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
				typeof(UITypeEditor))]
		public string RowAdded
		{
			get
			{
				return GetProperty(RowAddedID);
			}
			set
			{
				SetProperty(RowAddedID, value);
			}
		}

		/// <summary>
		/// Gets or sets the JavaScript Function to be invoked by the ClientEvent.  Occurs before the value in a cell in changed.
		/// </summary>
		[LocalizedDescription("LD_CV_CellValueChanging")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelCellValueChangeEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
				typeof(UITypeEditor))]
		public string CellValueChanging
		{
			get
			{
				return GetProperty(CellValueChangingID);
			}
			set
			{
				SetProperty(CellValueChangingID, value);
			}
		}

		/// <summary>
		/// Gets or sets the JavaScript Function to be invoked by the ClientEvent.  Occurs after the value in a cell in changed.
		/// </summary>
		[LocalizedDescription("LD_CV_CellValueChanged")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellValueChangedEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
				typeof(UITypeEditor))]
		public string CellValueChanged
		{
			get
			{
				return GetProperty(CellValueChangedID);
			}
			set
			{
				SetProperty(CellValueChangedID, value);
			}
		}



		#region Overrides
		/// <summary>
		/// Determines the settings for a post-back in response to the client-side event (Sync/Async/On/Off) 
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// RowUpdating posts back only when a server-side RowUpdating or RowUpdated handler is
			// attached. Without one, it falls through to the base setting, so edits that nobody
			// handles on the server cost no round trip.
			if (indexOfClientEventName == RowUpdatingID )
			{
				// This reads Editing, which casts Owner to WebDataGrid, so this path needs the
				// owner to be a grid.
				if (this.Editing.HasRowUpdatingHandled ||
					this.Editing.HasRowUpdatedHandled)
				{
					// When EnableAjax is on, the post-back is an async callback instead of a full
					// page post-back.
					if (Grid.EnableAjax)
						return AutoPostBackFlag.Async;

					return AutoPostBackFlag.On;
				}
			}

			// Deletes always go back to the server, whether or not a handler is attached, because
			// the grid has to remove the record there.
			if (indexOfClientEventName == RowsDeletingID)
			{
				if (Grid.EnableAjax)
					return AutoPostBackFlag.Async;

				return AutoPostBackFlag.On;
			}

			// Adds always post back for the same reason as deletes. Unlike RowUpdating, there is
			// no check for a handler.
			if (indexOfClientEventName == RowAddingID)
			{
				if (Grid.EnableAjax)
					return AutoPostBackFlag.Async;

				return AutoPostBackFlag.On;
			}

			// All other events, including RowUpdated, RowDeleted, RowAdded and the cell value
			// events, use the base rules.
			return base.PostBackAction(indexOfClientEventName);
		}
		#endregion // Overrides

		/// <summary>
		/// This order must match the ID constants above: RowUpdating first (3) through
		/// CellValueChanged last (10).
		/// </summary>
		private static string[] _namesLocal = new string[]{
																 "RowUpdating",
																	 "RowUpdated",
																	 "RowsDeleting",
																	 "RowsDeleted",
																	 "RowAdding",
																	 "RowAdded",
																 "CellValueChanging",
																 "CellValueChanged"};
		/// <summary>
		/// Worked numbers: RowAddedID is 8, so NumberOfProperties is 8 + 3 = 11. That is one more
		/// than CellValueChangedID (10), so every ID declared here fits below it.
		/// </summary>
		private const int NumberOfPropertiesLocal	= RowAddedID;
		/// <summary>
		/// The "new" modifier hides the base class constant of the same name. Code that reads it
		/// through the base type still sees the base value.
		/// </summary>
		protected new const int NumberOfProperties	= NumberOfPropertiesLocal + 3;
	}

	/// <summary>
	/// Arguments passed to the EditingCoreBehavior events.
	/// </summary>
	public class EditingEventArgs : EventArgs
	{
		private IDPair _rowID;
		/// <summary>
		/// Defaults to false, so the operation goes ahead unless a handler sets it.
		/// </summary>
		private bool _cancel;

		/// <summary>
		/// Instantiate a new EditingEventArgs
		/// </summary>
		public EditingEventArgs(IDPair rowID)
		{
			this._rowID = rowID;
		}

		/// <summary>
		/// Gets the ID of the row being edited.
		/// </summary>
		public IDPair RowID
		{
			get
			{
				return this._rowID;
			}
		}

		/// <summary>
		/// Get or set whether the event's result should be cancelled.
		/// </summary>
		/// <remarks>For events that don't support cancelling, setting this property doesn't have any effect.</remarks>
		public bool Cancel
		{
			get { return this._cancel; }
			set { this._cancel = value; }
		}
	}

	/// <summary>
	/// Arguments passed to the EditingCoreBehavior events after a record has been inserted,
	/// updated, or deleted.
	/// </summary>
	public class EditedEventArgs : EventArgs
	{
		private IDPair _rowID;
		/// <summary>
		/// A null exception means success. The handler sees the same object that was passed to the
		/// constructor.
		/// </summary>
		private Exception _exception;	// If non-null, then operation failed.
		/// <summary>
		/// Defaults to false, which means the exception is not treated as handled unless a handler
		/// says so.
		/// </summary>
		private bool _exceptionHandled;

		/// <summary>
		/// Instantiate a new EditedEventArgs
		/// </summary>
		public EditedEventArgs(IDPair rowID, Exception exception)
		{
			this._rowID = rowID;
			this._exception = exception;
		}

		/// <summary>
		/// Gets the ID of the row being edited.
		/// </summary>
		public IDPair RowID
		{
			get
			{
				return this._rowID;
			}
		}

		/// <summary>
		/// Gets the Exception that occurred in attempting to save the record(s).
		/// </summary>
		/// <remarks>In data-bound mode, this is the exception that the DataSource reported.</remarks>
		public Exception Exception
		{
			get { return this._exception; }
		}

		/// <summary>
		/// Gets or sets whether the Exception has been handled within the event handler, or whether it should
		/// be rethrown.
		/// </summary>
		public bool ExceptionHandled
		{
			// Has no meaning when Exception is null.
			get { return this._exceptionHandled; }
			set { this._exceptionHandled = value; }
		}
	}

	/// <summary>
	/// Event arguments class for the BeforeRowUpdate event.
	/// </summary>
	/// <include file='Designer/Doc/Grid.xml' path='Grid/EventArgs[@name="RowUpdating"]/*' />
	public class RowUpdatingEventArgs : EditingEventArgs
	{
		private GridRecord _row;
		private Hashtable _values, _oldValues;

		/// <summary>
		/// Instantiate a new RowUpdatingEventArgs
		/// </summary>
		public RowUpdatingEventArgs(GridRecord row, Hashtable values, Hashtable oldValues)
			: base(row.IDPair)
		{
			// row must not be null, because the base call reads row.IDPair before this line runs.
			this._row = row;
			// The tables are kept as given, not copied. Changes a handler makes to Values change
			// the same table the caller passed in.
			this._values = values;
			this._oldValues = oldValues;
		}

		/// <summary>
		/// Gets the row that is being updated.
		/// </summary>
		public GridRecord Row
		{
			get
			{
				return this._row;
			}
		}

		/// <summary>
		/// Gets the values that are being saved to the data store.  The keys are the names of the
		/// fields, and the values are their values.
		/// </summary>
		/// <remarks>Update the values of this property to adjust the values that are saved to the data source.</remarks>
		public Hashtable Values
		{
			// Returns the caller's table itself, which is why edits made here reach the data
			// source.
			get
			{
				return this._values;
			}
		}

		/// <summary>
		/// Gets the old values that are being updated.
		/// </summary>
		/// <remarks>
		/// <para>If you do not update all fields in your grid, the DataStore needs to know what the old values are </para>
		/// <para>for all fields not being updated, so it knows where the records being updated are in the data source.</para>
		/// </remarks>
		public Hashtable OldValues
		{
			// Also returns the caller's table. The data store uses these to locate the record when
			// some fields are not updated.
			get
			{
				return this._oldValues;
			}
		}
	}

	/// <summary>
	/// Event arguments for the AfterRowUpdate event.
	/// </summary>
	public class RowUpdatedEventArgs : EditedEventArgs
	{
		/// <summary>
		/// Constructor for the event arguments.
		/// </summary>
		/// <param name="rowID">The ID of the row that was updated.</param>
		/// <param name="exception">If non-null, then the update failed.  This is the Exception that was thrown.</param>
		public RowUpdatedEventArgs(IDPair rowID, Exception exception)
			: base(rowID, exception)
		{
		}
	}

	/// <summary>
	/// Event arguments for the BeforeRowDelete event.
	/// </summary>
	public class RowDeletingEventArgs : EventArgs
	{
		/// <summary>
		/// This class derives from EventArgs rather than EditingEventArgs, so it has no RowID and
		/// keeps its own Cancel flag.
		/// </summary>
		private GridRecord _row;
		private bool _cancel;
		/// <summary>
		/// Constructor for the event arguments.
		/// </summary>
		/// <param name="row">The row that is being deleted.</param>
		public RowDeletingEventArgs(GridRecord row)
		{
			this._row = row;
		}

		/// <summary>
		/// Gets the row that is being deleted.
		/// </summary>
		public GridRecord Row
		{
			get
			{
				return this._row;
			}
		}

		/// <summary>
		/// Gets or sets whether the event's handler cancels the Delete operation.
		/// </summary>
		public bool Cancel
		{
			// Defaults to false, so the delete goes ahead unless a handler sets it.
			get { return this._cancel; }
			set { this._cancel = value; }
		}
	}

	/// <summary>
	/// Event arguments for the AfterRowDelete event.
	/// </summary>
	public class RowDeletedEventArgs : EditedEventArgs
	{
		/// <summary>
		/// Constructor for the event arguments.
		/// </summary>
		/// <param name="rowID">The ID of the row that was deleted.</param>
		/// <param name="exception">If non-null, then the delete operation failed, and this is the exception that was thrown.</param>
		public RowDeletedEventArgs(IDPair rowID, Exception exception)
			: base(rowID, exception)
		{
		}
	}

	/// <summary>
	/// Event arguments for the BeforeRowAdd event.
	/// </summary>
	public class RowAddingEventArgs : EditingEventArgs
	{
		/// <summary>
		/// The same table that was passed in, so a handler can change the values to be inserted.
		/// </summary>
		private Hashtable _values;

		/// <summary>
		/// Constructor for the event arguments.
		/// </summary>
		/// <param name="values">The new row's cell values.</param>
		public RowAddingEventArgs(Hashtable values)
			: base(null)
		{
			this._values = values;
		}

		/// <summary>
		/// Gets the values that are being saved to the data store.  The keys are the names of the
		/// fields, and the values are their values.
		/// </summary>
		/// <remarks>Update the values of this property to adjust the values that are saved to the data source.</remarks>
		public Hashtable Values
		{
			// Returns the caller's table itself, not a copy.
			get
			{
				return this._values;
			}
		}
	}

	/// <summary>
	/// Event arguments for the AfterRowAdd event.
	/// </summary>
	public class RowAddedEventArgs : EditedEventArgs
	{
		/// <summary>
		/// Constructor for the event arguments.
		/// </summary>
		/// <param name="rowID">The ID the new row.</param>
		/// <param name="exception">If non-null, then the new row was not added.  This exception points to the failure.</param>
		public RowAddedEventArgs(IDPair rowID, Exception exception)
			: base(rowID, exception)
		{
		}
	}
}
