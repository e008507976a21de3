namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Web.UI.Design;
	using System.ComponentModel.Design;
	using Infragistics.WebUI.Design;
	using System.Web.UI;

	/// <summary>
	///  Provides a collection of attributes that(like the VB6 version) allow you to implement 
	///	 client side event subroutines and integrate the scripting of the parent application.
	/// </summary>
	[Serializable()]
	public class TreeClientSideEvents : IStateManager
	{
		/// <summary>
		/// Assembly-qualified name resolved only at design time, so the design assembly is not
		/// needed to run pages.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// Records whether TrackViewState was called before the bag existed, so a bag created later
		/// still starts tracking.
		/// </summary>
		private bool				_isTrackingViewState;
		private StateBag				_viewState;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public	TreeClientSideEvents() 
		{
		}

		/// <summary>
		/// Fires when a data object starts being dragged from the node.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragStart")]
		[ClientSideEventArguments("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string DragStart
		{
			get
			{			
				// Each handler is stored under a view-state key equal to its property name; unset
				// handlers read as null.
				object obj = ViewState[ "DragStart" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "DragStart" ] = value;
			}
		}
		
		/// <summary>
		/// Fires while a data object is being dragged.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_Drag")]
		[ClientSideEventArguments("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string Drag
		{
			get
			{			
				object obj = ViewState[ "Drag" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "Drag" ] = value;
			}
		}

		/// <summary>
		/// Fires when a data object is dropped over the node.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_Drop")]
		[ClientSideEventArguments("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string Drop
		{
			get
			{			
				object obj = ViewState[ "Drop" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "Drop" ] = value;
			}
		}

		/// <summary>
		/// Fires when a an object that is being dragged is released over an 
		/// drop target.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragEnd")]
		[ClientSideEventArguments("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string DragEnd
		{
			get
			{			
				object obj = ViewState[ "DragEnd" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "DragEnd" ] = value;
			}
		}


		/// <summary>
		/// Fires when an object that is being dragged enters the node.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragEnter")]
		[ClientSideEventArguments("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string DragEnter
		{
			get
			{			
				object obj = ViewState[ "DragEnter" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "DragEnter" ] = value;
			}
		}

		/// <summary>
		/// Fires when an object that is being dragged leaves the node.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragLeave")]
		[ClientSideEventArguments("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string DragLeave
		{
			get
			{			
				object obj = ViewState[ "DragLeave" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "DragLeave" ] = value;
			}
		}

		/// <summary>
		/// Fires when a data object is dragged over the node.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragOver")]
		[ClientSideEventArguments("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string DragOver
		{
			get
			{			
				object obj = ViewState[ "DragOver" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "DragOver" ] = value;
			}
		}


		/// <summary>
		/// Fires after a node has entered edit mode.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_AfterBeginNodeEdit")]
		[ClientSideEventArguments("treeId, nodeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string AfterBeginNodeEdit
		{
			get
			{			
				object obj = ViewState[ "AfterBeginNodeEdit" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "AfterBeginNodeEdit" ] = value;
			}
		}

		/// <summary>
		/// Fires after exiting edit mode.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_AfterEndNodeEdit")]
		[ClientSideEventArguments("treeId, nodeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string AfterEndNodeEdit
		{
			get
			{			
				object obj = ViewState[ "AfterEndNodeEdit" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "AfterEndNodeEdit" ] = value;
			}
		}


		/// <summary>
		/// Fires when selection of a node changes.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_AfterNodeSelectionChange")]
		[ClientSideEventArguments("treeId, nodeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string AfterNodeSelectionChange
		{
			get
			{			
				object obj = ViewState[ "AfterNodeSelectionChange" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "AfterNodeSelectionChange" ] = value;
			}
		}

		/// <summary>
		/// Fires after a node has been updated.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_AfterNodeUpdate")]
		[ClientSideEventArguments("treeId, nodeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string AfterNodeUpdate
		{
			get
			{			
				object obj = ViewState[ "AfterNodeUpdate" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "AfterNodeUpdate" ] = value;
			}
		}

		/// <summary>
		/// Fires when a node is about to enter edit mode.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_BeforeBeginNodeEdit")]
		[ClientSideEventArguments("treeId, nodeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string BeforeBeginNodeEdit
		{
			get
			{			
				object obj = ViewState[ "BeforeBeginNodeEdit" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "BeforeBeginNodeEdit" ] = value;
			}
		}

		/// <summary>
		/// Fires when a node is about to exit edit mode.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_BeforeEndNodeEdit")]
		[ClientSideEventArguments("treeId, nodeId, newValue")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string BeforeEndNodeEdit
		{
			get
			{			
				object obj = ViewState[ "BeforeEndNodeEdit" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "BeforeEndNodeEdit" ] = value;
			}
		}

		/// <summary>
		/// Fires when selection of a node is about to change.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_BeforeNodeSelectionChange")]
		[ClientSideEventArguments("treeId, oldNodeId, newNodeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string BeforeNodeSelectionChange
		{
			get
			{			
				object obj = ViewState[ "BeforeNodeSelectionChange" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "BeforeNodeSelectionChange" ] = value;
			}
		}


		/// <summary>
		/// Fires when the node is about to be updated.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_BeforeNodeUpdate")]
		[ClientSideEventArguments("treeId, nodeId, newValue")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string BeforeNodeUpdate
		{
			get
			{			
				object obj = ViewState[ "BeforeNodeUpdate" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "BeforeNodeUpdate" ] = value;
			}
		}

		/// <summary>
		/// Fires when a checkbox is clicked.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_NodeChecked")]
		[ClientSideEventArguments("treeId, nodeId, bChecked")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string NodeChecked
		{
			get
			{			
				object obj = ViewState[ "NodeChecked" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "NodeChecked" ] = value;
			}
		}

		/// <summary>
		/// Fires when a node being edited registers a key down event.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_EditKeyDown")]
		[ClientSideEventArguments("treeId, nodeId, keyCode")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string EditKeyDown
		{
			get
			{			
				object obj = ViewState[ "EditKeyDown" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "EditKeyDown" ] = value;
			}
		}


		/// <summary>
		/// Fires when a node being edited releases a key.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_EditKeyUp")]
		[ClientSideEventArguments("treeId, nodeId, keyCode")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string EditKeyUp
		{
			get
			{			
				object obj = ViewState[ "EditKeyUp" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "EditKeyUp" ] = value;
			}
		}


		/// <summary>
		/// Fires when the tree finishes loading.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_InitializeTree")]
		[ClientSideEventArguments("treeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string InitializeTree
		{
			get
			{			
				object obj = ViewState[ "InitializeTree" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "InitializeTree" ] = value;
			}
		}

		/// <summary>
		/// Fires when the user presses a key while the tree has focus.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_KeyDown")]
		[ClientSideEventArguments("treeId, keyCode")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string KeyDown
		{
			get
			{			
				object obj = ViewState[ "KeyDown" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "KeyDown" ] = value;
			}
		}


		/// <summary>
		/// Fires when the user releases a key while the tree has focus.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_KeyUp")]
		[ClientSideEventArguments("treeId, keyCode")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string KeyUp
		{
			get
			{			
				object obj = ViewState[ "KeyUp" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "KeyUp" ] = value;
			}
		}


		/// <summary>
		/// Fires when the user clicks on a node.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_NodeClick")]
		[ClientSideEventArguments("treeId, nodeId, button")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string NodeClick
		{
			get
			{			
				object obj = ViewState[ "NodeClick" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "NodeClick" ] = value;
			}
		}

		/// <summary>
		/// Fires after a node collapses.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_NodeCollapse")]
		[ClientSideEventArguments("treeId, nodeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string NodeCollapse
		{
			get
			{			
				object obj = ViewState[ "NodeCollapse" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "NodeCollapse" ] = value;
			}
		}


		/// <summary>
		/// Fires after a node expands.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_NodeExpand")]
		[ClientSideEventArguments("treeId, nodeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string NodeExpand
		{
			get
			{			
				object obj = ViewState[ "NodeExpand" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "NodeExpand" ] = value;
			}
		}

		/// <summary>
		/// Fires when a node is about to expand.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_DemandLoad")]
		[ClientSideEventArguments("treeId, nodeId")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string DemandLoad
		{
			get
			{			
				object obj = ViewState[ "DemandLoad" ];
				if (obj != null)
					return (string)obj;
				return null;
			}
			set
			{
				ViewState[ "DemandLoad" ] = value;
			}
		}

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		public override string ToString()
		{
			// Returns an empty string so the property grid shows no text for the expandable
			// object.
			return "";
		}

		/// <summary>
		/// Clears the client side event handlers.
		/// </summary>
		public void Reset()
		{
			// Assigns empty strings rather than null, so every handler gets a stored view-state
			// entry; the drag events are not cleared here.
			AfterBeginNodeEdit = "";
			AfterEndNodeEdit = "";
			AfterNodeSelectionChange = "";
			AfterNodeUpdate = "";
			BeforeBeginNodeEdit = "";
			BeforeEndNodeEdit = "";
			BeforeNodeSelectionChange = "";
			BeforeNodeUpdate = "";
			NodeChecked = "";
			EditKeyDown = "";
			EditKeyUp = "";
			InitializeTree = "";
			KeyDown = "";
			KeyUp = "";
			NodeClick = "";
			NodeCollapse = "";
			NodeExpand = "";
			DemandLoad = "";
		}

		/// <summary>
		/// Copies the event handlers of the passed in object into this object and returns the passed in object.
		/// </summary>
		public TreeClientSideEvents CopyFrom(TreeClientSideEvents passin)
		{
			// Copies nulls too, so unset handlers on the source overwrite handlers set here; the
			// drag events are not copied.
			AfterBeginNodeEdit = passin.AfterBeginNodeEdit;
			AfterEndNodeEdit = passin.AfterEndNodeEdit;
			AfterNodeSelectionChange = passin.AfterNodeSelectionChange;
			AfterNodeUpdate = passin.AfterNodeUpdate;
			BeforeBeginNodeEdit = passin.BeforeBeginNodeEdit;
			BeforeEndNodeEdit = passin.BeforeEndNodeEdit;
			BeforeNodeSelectionChange = passin.BeforeNodeSelectionChange;
			BeforeNodeUpdate = passin.BeforeNodeUpdate;
			NodeChecked = passin.NodeChecked;
			EditKeyDown = passin.EditKeyDown;
			EditKeyUp = passin.EditKeyUp;
			InitializeTree = passin.InitializeTree;
			KeyDown = passin.KeyDown;
			KeyUp = passin.KeyUp;
			NodeClick = passin.NodeClick;
			NodeCollapse = passin.NodeCollapse;
			NodeExpand = passin.NodeExpand;
			DemandLoad = passin.DemandLoad;
			// Returns the source object, not this one.
			return passin;
		}

		/// <summary>
		/// Copies the event handlers that are set on the passed in object into this object and returns the passed in object.
		/// </summary>
		internal TreeClientSideEvents CopyFromSerializable(TreeClientSideEvents passin)
		{
			// Only handlers set on the source overwrite this object; nulls leave existing values
			// in place, so this merges rather than replaces.
			if (passin.AfterBeginNodeEdit != null)
				AfterBeginNodeEdit = passin.AfterBeginNodeEdit;
			if (passin.AfterEndNodeEdit != null)
				AfterEndNodeEdit = passin.AfterEndNodeEdit;
			if (passin.AfterNodeSelectionChange != null)
				AfterNodeSelectionChange = passin.AfterNodeSelectionChange;
			if (passin.AfterNodeUpdate != null)
				AfterNodeUpdate = passin.AfterNodeUpdate;
			if (passin.BeforeBeginNodeEdit != null)
				BeforeBeginNodeEdit = passin.BeforeBeginNodeEdit;
			if (passin.BeforeEndNodeEdit != null)
				BeforeEndNodeEdit = passin.BeforeEndNodeEdit;
			if (passin.BeforeNodeSelectionChange != null)
				BeforeNodeSelectionChange = passin.BeforeNodeSelectionChange;
			if (passin.BeforeNodeUpdate != null)
				BeforeNodeUpdate = passin.BeforeNodeUpdate;
			if (passin.NodeChecked != null)
				NodeChecked = passin.NodeChecked;
			if (passin.EditKeyDown != null)
				EditKeyDown = passin.EditKeyDown;
			if (passin.EditKeyUp != null)
				EditKeyUp = passin.EditKeyUp;
			if (passin.InitializeTree != null)
				InitializeTree = passin.InitializeTree;
			if (passin.KeyDown != null)
				KeyDown = passin.KeyDown;
			if (passin.KeyUp != null)
				KeyUp = passin.KeyUp;
			if (passin.NodeClick != null)
				NodeClick = passin.NodeClick;
			if (passin.NodeCollapse != null)
				NodeCollapse = passin.NodeCollapse;
			if (passin.NodeExpand != null)
				NodeExpand = passin.NodeExpand;
			if (passin.DemandLoad != null)
				DemandLoad = passin.DemandLoad;
			return passin;
		}


		#region IStateManager Interface

		[ Browsable(false) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		protected StateBag ViewState 
		{
			get 
			{
				if ( null == this._viewState ) 
				{
					// Created lazily so objects with no handlers carry no view-state bag; false
					// makes the keys case-sensitive.
					this._viewState = new StateBag(false);
					// Catches up on tracking requested before the bag existed, so later changes
					// are recorded as dirty.
					if (this._isTrackingViewState)
						((IStateManager)this._viewState).TrackViewState();
				}
				return this._viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return _isTrackingViewState;
			}
		}

		/// <summary>
		/// Goes through the property so a bag is created when loading state into a fresh instance.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)ViewState).LoadViewState( savedState );
		}

		object IStateManager.SaveViewState()
		{
			// With no bag nothing was ever set, so null is saved and no state goes to the page.
			if ( null != _viewState)
			{
				return ( (IStateManager)_viewState).SaveViewState();
			}
		
			return null;
		}

		void IStateManager.TrackViewState()
		{
			// The flag is kept even with no bag yet, so the getter can start tracking when it
			// builds one.
			_isTrackingViewState = true;
			if ( null != _viewState )
			{
				( (IStateManager)_viewState).TrackViewState();
			}
		}
		#endregion //IStateManager Interface


	}
}
