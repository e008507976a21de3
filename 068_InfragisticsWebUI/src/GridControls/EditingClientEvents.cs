namespace Infragistics.Web.UI.GridControls
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.Web.UI;
	using Infragistics.Web.UI.Framework;

	/// <summary>
	/// This is a class that represents the client-side event handlers.
	/// This class is instantiated as a property value for the <see cref="WebDataGrid.ClientEvents">ClientEvents</see>
	/// property of the Web Datagrid. 
	/// </summary>
	public class EditingClientEvents: BehaviorClientEventsBase
	{
		#region Private/Internal members

		/// <summary>
		/// These ids start at 3, so lower slots belong to the base class's events; each id must
		/// match the position of its name in _namesLocal after AddNames appends them.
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
		/// The order here must stay in step with the ID constants above: RowUpdating is slot 3,
		/// RowUpdated slot 4 and so on through BatchUpdateUndone at 12.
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
			"BatchUpdateUndone"
		};
		/// <summary>
		/// Ten local names plus the three base slots give the NumberOfProperties total of 13;
		/// change both when an event is added.
		/// </summary>
		private const int NumberOfPropertiesLocal = 10;
		/// <summary>
		/// The total number of all client events supported by the editing feature.
		/// </summary>
		protected const int NumberOfProperties = 13;

		/// <summary>
		/// The constructor that takes in the instance of the datagrid and a boolean that indicates if view state
		/// should be tracked or not.
		/// </summary>
		/// <param name="owner">The instance of the datagrid control.</param>
		/// <param name="trackViewState">A boolean value that indicates if the view state should be tracked or not.</param>
		public EditingClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The local names are appended after the base names, which is what makes the ids 3 to
			// 12 line up with this array.
			AddNames(_namesLocal);
		}
		
		#endregion //Private/Internal members

		#region Properties
		
		#region Public

		internal WebDataGrid Grid
		{
			get
			{
				// Returns null if the owner is not a WebDataGrid, unlike the cast in Editing,
				// which throws.
				return Owner as WebDataGrid;
			}
			set
			{
				Owner = value;
			}
		}
		#endregion //Public
		
		#region Private

		/// <summary>
		/// Returns null when there is no owner, or when the grid has no behavior implementing
		/// IEditingBehavior, if GetBehaviorByInterface returns null for a missing behavior.
		/// </summary>
		private IEditingBehavior Editing
		{
			get
			{
				if( Owner == null )
					return null;

				// A direct cast, so an owner that is not a WebDataGrid throws here instead of
				// yielding null.
				WebDataGrid grid = (WebDataGrid)(Owner);

				return grid.Behaviors.GetBehaviorByInterface<IEditingBehavior>();
			}
		}
		#endregion //Private

		#endregion //Properties

		#region Methods/Events

		#region Public Properties

		///<summary>
		///Gets or sets a JavaScript function which will be executed when the user has entered a row in edit mode, before updating the row.
		///You may use the functions from the GridUtil (igtbl_igGridUtil) utility namespace to examine the current location of the row and the grid.
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_RowUpdating"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelUpdateRowEventArgs")
		]
		public string RowUpdating
		{
			get
			{
				return GetProperty(RowUpdatingID);
			}
			set
			{
				SetProperty( RowUpdatingID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed when the user has updated a row in edit mode.
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_RowUpdated"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowUpdatedEventArgs")
		]
		public string RowUpdated
		{
			get
			{
				return GetProperty(RowUpdatedID);
			}
			set
			{
				SetProperty( RowUpdatedID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed when the user has selected row(s) to be deleted, before deleting those rows.
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_RowsDeleting"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelRowsDeletingEventArgs")
		]
		public string RowsDeleting
		{
			get
			{
				return GetProperty(RowsDeletingID);
			}
			set
			{
				SetProperty( RowsDeletingID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed after the user has deleted row(s).
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_RowDeleted"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowsDeletedEventArgs")
		]
		public string RowDeleted
		{
			get
			{
				return GetProperty(RowDeletedID);
			}
			set
			{
				SetProperty( RowDeletedID, value );
			}
		}
		
		///<summary>
		///Gets or sets a JavaScript function which will be executed when the user has clicked the Add button to add a row, before adding the new row.
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_RowAdding"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelAddRowEventArgs")
		]
		public string RowAdding
		{
			get
			{
				return GetProperty(RowAddingID);
			}
			set
			{
				SetProperty( RowAddingID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed when the user has added a row, after applying edits to the row.
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_RowAdded"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowAddedEventArgs")
		]
		public string RowAdded
		{
			get
			{
				return GetProperty(RowAddedID);
			}
			set
			{
				SetProperty( RowAddedID, value );
			}
		}
		
		///<summary>
		///Gets or sets a JavaScript function which will be executed when a cell value is about to be changed, but prior to the new value being set.
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_CellValueChanging"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelCellValueChangeEventArgs")
		]
		public string CellValueChanging
		{
			get
			{
				return GetProperty(CellValueChangingID);
			}
			set
			{
				SetProperty( CellValueChangingID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed when a cell value is changed, after the new value is set.
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_CellValueChanged"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellValueChangedEventArgs")
		]
		public string CellValueChanged
		{
			get
			{
				return GetProperty(CellValueChangedID);
			}
			set
			{
				SetProperty( CellValueChangedID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed when a user is about to undo series of updates made in batch updating mode (UpdateMode="Batch")
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_BatchUpdateUndoing"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoingEventArgsEventArgs")
		]
		public string BatchUpdateUndoing
		{
			get
			{
				return GetProperty(BatchUpdateUndoingID);
			}
			set
			{
				SetProperty( BatchUpdateUndoingID, value );
			}
		}

		///<summary>
		///Gets or sets a JavaScript function which will be executed when a user has undone a series of updates made in batch updating mode (UpdateMode="Batch")
		///</summary>
		[
		System.ComponentModel.DefaultValue(""),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_CV_BatchUpdateUndone"),
		System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView(true),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BatchUpdateUndoneEventArgs")
		]
		public string BatchUpdateUndone
		{
			get
			{
				return GetProperty(BatchUpdateUndoneID);
			}
			set
			{
				SetProperty( BatchUpdateUndoneID, value );
			}
		}


		#endregion //Public Properties

		#region Protected Methods

		/// <summary>
		/// Overriden. Indicates the type of postback - sync or async - that will be performed when this
		/// event is raised on the server.
		/// </summary>
		/// <param name="indexOfClientEventName">The index within ClientEventPropertyNames
		/// of the client-side event name corresponding to the event being raised.</param>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only the "before" events for update, delete and add force a postback, and only
			// outside batch mode, so each edit reaches the server at once. In batch mode the edits
			// are held on the client and the base decides. Editing is used without a null check,
			// so these branches assume an editing behavior is present.
			if( indexOfClientEventName == RowUpdatingID && ! Editing.BatchUpdating )
			{
				// With Ajax on, the postback is asynchronous; otherwise a full synchronous
				// postback is made.
				return Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
			}
			else if( indexOfClientEventName == RowsDeletingID && ! Editing.BatchUpdating )
			{
				return Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
			}
			else if( indexOfClientEventName == RowAddingID && ! Editing.BatchUpdating )
			{
				return Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
			}
			else
			{
				// Every other event, including all the "after" events, CellValueChanging and the
				// undo events, keeps the base behavior.
				return base.PostBackAction( indexOfClientEventName );
			}
		}
		
		#endregion //Protected Methods

		#endregion //Methods/Events
	}
}
