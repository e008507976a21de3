using System;
using Infragistics.Web.UI;
using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using Infragistics.Web.Shared;

namespace Infragistics.Web.UI.NavigationControls
{
#region Documentation

/// <summary>
/// Class that encapsulates client-side event handlers. These handlers will execute within the context of the client browser.
/// </summary>
#endregion //Documentation
	public class DataTreeClientEvents : ClientEventsBase
	{
		//----------------------------------------------------------------------
		#region Class private data members

		private const int KeyDownID						= 3;
		/// <summary>
		/// IDs run without gaps from KeyDownID (3) up to NodeRemovedID (44), so each ID is exactly
		/// 3 more than the position of its name in _namesLocal. A new event needs the next free
		/// number, and its name must go at the matching position in the array.
		/// </summary>
		private const int KeyPressID					= 4;
		private const int KeyUpID						= 5;
		private const int NodeClickID					= 6;
		private const int NodeCollapsedID				= 7;
		private const int NodeCollapsingID				= 8;
		private const int NodeExpandedID				= 9;
		private const int NodeExpandingID				= 10;
		private const int NodeHoveredID					= 11;
		private const int NodeUnhoveredID				= 12;
		private const int NodePopulatedID				= 13;
		private const int NodePopulatingID				= 14;
		private const int NodeEditingEnteredID 			= 15;
		private const int NodeEditingEnteringID 		= 16;
		private const int NodeEditingExitedID 			= 17;
		private const int NodeEditingExitingID 			= 18;
		private const int NodeEditingTextChangedID 		= 19;
		private const int NodeEditingTextChangingID 	= 20;
		private const int SelectionChangedID			= 21;
		private const int SelectionChangingID			= 22;
		private const int DragStartID					= 23;
		private const int DragEnterID					= 24;
		private const int DragMoveID					= 25;
		private const int DragLeaveID					= 26;
		private const int DragEndID						= 27;
		private const int DragCancelID					= 28;
		private const int NodeDroppingID				= 29;
		private const int NodeDroppedID					= 30;
		private const int ActivationChangedID			= 31;
		private const int ActivationChangingID			= 32;
		private const int CheckBoxSelectionChangedID	= 33;
		private const int NodeCheckingID				= 34;
		private const int DataBindingID					= 35;
		private const int DataBoundID					= 36;
		private const int NodeRenderingID				= 37;
		private const int NodeRenderedID				= 38;		
		private const int NodeCollectionRenderingID		= 39;
		private const int NodeCollectionRenderedID		= 40;
		private const int NodeAddingID					= 41;
		private const int NodeAddedID					= 42;
		private const int NodeRemovingID				= 43;
		private const int NodeRemovedID					= 44;

		/// <summary>
		/// Number of events this class declares: 44 - 3 + 1 = 42, which equals the number of
		/// entries in _namesLocal.
		/// </summary>
		private const int NumberOfPropertiesLocal		= NodeRemovedID - KeyDownID + 1;
		/// <summary>
		/// One more than the highest ID (44 + 1 = 45), so an array indexed by ID can hold every ID
		/// from 0 to NodeRemovedID. IDs 0 to 2 are not declared here. A derived class that adds
		/// events should number them from this value.
		/// </summary>
		protected const int NumberOfProperties			= NodeRemovedID + 1;

		/// <summary>
		/// Static string array that will contain all the property names of clientEvents.
		/// </summary>
		private static string[] _namesLocal = new string[] {
			"KeyDown", "KeyPress", "KeyUp", "NodeClick", "NodeCollapsed",
			"NodeCollapsing", "NodeExpanded", "NodeExpanding", "NodeHovered", 
			"NodeUnhovered", "NodePopulated", "NodePopulating",
			"NodeEditingEntered", "NodeEditingEntering", "NodeEditingExited",
			"NodeEditingExiting", "NodeEditingTextChanged", "NodeEditingTextChanging",
			"SelectionChanged", "SelectionChanging",
			"DragStart", "DragEnter", "DragMove", "DragLeave", "DragEnd", "DragCancel",
            "NodeDropping","NodeDropped","ActivationChanged","ActivationChanging",
			"CheckBoxSelectionChanged","NodeChecking",
			"DataBinding", "DataBound",
			"NodeRendering", "NodeRendered", "NodeCollectionRendering", "NodeCollectionRendered",
			"NodeAdding", "NodeAdded", "NodeRemoving", "NodeRemoved"};

		/// <summary>
		/// Stays null when the parameterless constructor is used. In that case PostBackAction
		/// reports Off for every event.
		/// </summary>
		private WebDataTree _dataTree;

		#endregion //Class private data members

		//----------------------------------------------------------------------
		#region Constructors

		/// <summary>
		/// Class constructor that creates a new instance of <see cref="DataTreeClientEvents"/> class.
        /// This constructor should not be used directly
		/// </summary>
		public DataTreeClientEvents()
			: base(null, false)
		{
			// Registers the same 42 names as the owner-aware constructor does, so property IDs
			// resolve the same way whichever constructor builds the instance.
			AddNames(_namesLocal);
		}

		/// <summary>
		/// Class constructor that creates a new instance of <see cref="DataTreeClientEvents"/> class.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="trackViewState"></param>
		public DataTreeClientEvents(WebDataTree owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Names are registered only after the base constructor has run with the owner and the
			// view-state flag.
			AddNames(_namesLocal);

			// The tree is kept only so that PostBackAction can read its AutoPostBackFlags. No
			// other member here reads it.
			_dataTree = owner;
		}

		#endregion //Constructors

		//----------------------------------------------------------------------
		#region KeyDown

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a user key is down in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void KeyDown(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function('KeyDown(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function expandAllNodes(tree, args)
		/// {
		///		var nodes = tree.getNodes();
		///		for (var i=0; i&lt;nodes.length; i++)
		///		{
		///			nodes[i].setExpanded(true);
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents KeyUp="expandAllNodes"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.KeyUp = "expandAllNodes";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_KeyDown")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string KeyDown
		{
			get
			{
				// An empty string means no handler. DefaultValue("") tells the designer to omit
				// the attribute in that case.
				return GetProperty(KeyDownID);
			}
			set
			{
				// Stores the value under KeyDownID. Because of NotifyParentProperty, the designer
				// marks the owning tree as changed when this value is edited.
				SetProperty(KeyDownID, value);
			}
		}


		#endregion //KeyDown

		//----------------------------------------------------------------------
		#region KeyPress Undocumented

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a user key is pressed in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_KeyPress")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string KeyPress
		{
			get
			{
				return GetProperty(KeyPressID);
			}
			set
			{
				SetProperty(KeyPressID, value);
			}
		}

		#endregion //KeyPress Undocumented

		//----------------------------------------------------------------------
		#region KeyUp

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a user key comes up in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void KeyUp(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function('KeyUp(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function expandAllNodes(tree, args)
		/// {
		///		var nodes = tree.getNodes();
		///		for (var i=0; i&lt;nodes.length; i++)
		///		{
		///			nodes[i].setExpanded(true);
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents KeyUp="expandAllNodes"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.KeyUp = "expandAllNodes";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_KeyUp")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string KeyUp
		{
			get
			{
				return GetProperty(KeyUpID);
			}
			set
			{
				SetProperty(KeyUpID, value);
			}
		}


		#endregion //KeyUp

		//----------------------------------------------------------------------
		#region NodeClick

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a user clicks a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeClick(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeClick(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function editTheNodeText(tree)
		/// {
		///		var nodes = tree.getSelectedNodes();
		///		if (nodes.length &gt; 0)
		///		{
		///			var node = nodes[0];
		///			node.beginEdit();
		///		}
		/// }
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeClick="editTheNodeText"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeClick = "editTheNodeText";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeClick")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeClick
		{
			get
			{
				return GetProperty(NodeClickID);
			}
			set
			{
				SetProperty(NodeClickID, value);
			}
		}

		#endregion //NodeClick

		//----------------------------------------------------------------------
		#region NodeCollapsed

		/// <summary>
		/// Gets or sets the name of the custom method to fire when the user collapses a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeCollapsed(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeCollapsed(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function expandLeftSideNodes(tree, args)
		/// {
		///		var nodes = tree.getNodes();
		///		if (nodes.length &gt; 0)
		///		{
		///			args.getNode().setExpanded(true);
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeCollapsed="expandLeftSideNodes"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeCollapsed = "expandLeftSideNodes";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeCollapsed")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeCollapsed
		{
			get
			{
				return GetProperty(NodeCollapsedID);
			}
			set
			{
				SetProperty(NodeCollapsedID, value);
			}
		}

		#endregion //NodeCollapsed

		//----------------------------------------------------------------------
		#region NodeCollapsing

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a user is collapsing a <see cref="DataTreeNode"/> 
		/// in the <see cref="WebDataTree"/> in the client browser, prior to the node being collapsed.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeCollapsing(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeCollapsing(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function preventCollapse(tree, args)
		/// {
		///		args.set_cancel(true);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeCollapsing="preventCollapse"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeCollapsing = "preventCollapse";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeCollapsing")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeCollapsing
		{
			get
			{
				return GetProperty(NodeCollapsingID);
			}
			set
			{
				SetProperty(NodeCollapsingID, value);
			}
		}

		#endregion //NodeCollapsing

		//----------------------------------------------------------------------
		#region NodeExpanded

		/// <summary>
		/// Gets or sets the name of the custom method to fire when the user expands a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeExpanded(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeExpanded(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function populateNextNode(tree, args)
		/// {
		///		var node = args.getNode();
		///		var index = node.getIndex();
		///		alert('The index is ' + index);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeExpanded="populateNextNode"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeExpanded = "populateNextNode";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeExpanded")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeExpanded
		{
			get
			{
				return GetProperty(NodeExpandedID);
			}
			set
			{
				SetProperty(NodeExpandedID, value);
			}
		}


		#endregion //NodeExpanded

		//----------------------------------------------------------------------
		#region NodeExpanding

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a user is expanding a <see cref="DataTreeNode"/> 
		/// in the <see cref="WebDataTree"/> in the client browser, prior to that node being expanded.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeExpanding(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeExpanding(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function cancelExpand(tree, args)
		/// {
		///		var node = args.getNode();
		///		if (node.getIndex() % 3 == 0)
		///		{
		///			args.setCancel(true);
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeExpanding="cancelExpand"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeExpanding = "cancelExpand";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeExpanding")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeExpanding
		{
			get
			{
				return GetProperty(NodeExpandingID);
			}
			set
			{
				SetProperty(NodeExpandingID, value);
			}
		}


		#endregion //NodeExpanding

		//----------------------------------------------------------------------
		#region NodeHovered

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a user hovers over a <see cref="DataTreeNode"/> 
		/// in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeHovered(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeHovered(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function hoverToSelect(tree, args)
		/// {
		///		var node = args.getNode();
		///		node.setSelected(true);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeHovered="hoverToSelect"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeHovered = "hoverToSelect";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeHovered")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeHovered
		{
			get
			{
				return GetProperty(NodeHoveredID);
			}
			set
			{
				SetProperty(NodeHoveredID, value);
			}
		}


		#endregion //NodeHovered

		//----------------------------------------------------------------------
		#region NodeUnhovered

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a user is no longer hovering over a <see cref="DataTreeNode"/> 
		/// in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeUnhovered(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeUnhovered(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function deselectOnExit(tree, args)
		/// {
		///		var node = args.getNode();
		///		node.setSelected(false);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeUnhovered="deselectOnExit"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeUnhovered = "deselectOnExit";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeUnhovered")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeUnhovered
		{
			get
			{
				return GetProperty(NodeUnhoveredID);
			}
			set
			{
				SetProperty(NodeUnhoveredID, value);
			}
		}

		#endregion //NodeUnhovered

		//----------------------------------------------------------------------
		#region NodePopulated

		/// <summary>
		/// Gets or sets the name of the custom method to fire after a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/>
		/// has been populated on demand.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodePopulated(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodePopulated(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function populateNextNode(tree, args)
		/// {
		///		var node = args.getNode();
		///		alert('The ' + node.getText() + ' node has finished being populated.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodePopulated="populateNextNode"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodePopulated = "populateNextNode";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodePopulated")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodePopulated
		{
			get
			{
				return GetProperty(NodePopulatedID);
			}
			set
			{
				SetProperty(NodePopulatedID, value);
			}
		}

		#endregion //NodePopulated

		//----------------------------------------------------------------------
		#region NodePopulating

		/// <summary>
		/// Gets or sets the name of the custom method to fire before a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/>
		/// has been populated on demand.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodePopulating(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodePopulating(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function populateNextNode(tree, args)
		/// {
		///		var node = args.getNode();
		///		alert('The ' + node.getText() + ' node is beginning to be populated.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodePopulating="populateNextNode"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodePopulating = "populateNextNode";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodePopulating")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodePopulating
		{
			get
			{
				return GetProperty(NodePopulatingID);
			}
			set
			{
				SetProperty(NodePopulatingID, value);
			}
		}

		#endregion //NodePopulating

		//----------------------------------------------------------------------
		#region NodeEditingEntered

		/// <summary>
		/// Gets or sets the name of the custom method to fire when the user begins editing the text of a <see cref="DataTreeNode"/> 
		/// in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeEditingEntered(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="NodeEditingEventArgs.html">NodeEditingEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeEditingEntered(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function followEditingNode(tree, args)
		/// {
		///		var node = args.getNode();
		///		alert('You are now editing the ' + node.getText() + ' node.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeEditingEntered="followEditingNode"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeEditingEntered = "followEditingNode";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeEditingEntered")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeEditingEntered
		{
			get
			{
				return GetProperty(NodeEditingEnteredID);
			}
			set
			{
				SetProperty(NodeEditingEnteredID, value);
			}
		}


		#endregion //NodeEditingEntered

		//----------------------------------------------------------------------
		#region NodeEditingEntering

		/// <summary>
		/// Gets or sets the name of the custom method to fire when the user is attempting to edit the text of 
		/// the <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeEditingEntering(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="NodeEditingEventArgs.html">NodeEditingEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeEditingEntering(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function dontEdit(tree, args)
		/// {
		///		args.setCancel(true);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeEditingEntering="dontEdit"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeEditingEntering = "dontEdit";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeEditingEntering")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeEditingEntering
		{
			get
			{
				return GetProperty(NodeEditingEnteringID);
			}
			set
			{
				SetProperty(NodeEditingEnteringID, value);
			}
		}


		#endregion //NodeEditingEntering

		//----------------------------------------------------------------------
		#region NodeEditingExited

		/// <summary>
		/// Gets or sets the name of the custom method to fire when the user has finished editing the text of a <see cref="DataTreeNode"/> 
		/// in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeEditingExited(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="NodeEditingEventArgs.html">NodeEditingEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeEditingExited(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function continueEditing(tree, args)
		/// {
		///		var node = args.getNode();
		///		setTimeout('node.beginEdit()', 50);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeEditingExited="continueEditing"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeEditingExited = "continueEditing";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeEditingExited")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeEditingExited
		{
			get
			{
				return GetProperty(NodeEditingExitedID);
			}
			set
			{
				SetProperty(NodeEditingExitedID, value);
			}
		}


		#endregion //NodeEditingExited

		//----------------------------------------------------------------------
		#region NodeEditingExiting

		/// <summary>
		/// Gets or sets the name of the custom method to fire when the user has made changes to the text of a <see cref="DataTreeNode"/> 
		/// in the <see cref="WebDataTree"/> in the client browser, but the changes have not yet been committed to the node.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeEditingExiting(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="CancelNodeEditingEventArgs.html">CancelNodeEditingEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeEditingExiting(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function dontCommit(tree, args)
		/// {
		///		args.setCancel(true);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeEditingExiting="dontCommit"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeEditingExiting = "dontCommit";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeEditingExiting")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeEditingExiting
		{
			get
			{
				return GetProperty(NodeEditingExitingID);
			}
			set
			{
				SetProperty(NodeEditingExitingID, value);
			}
		}


		#endregion //NodeEditingExiting

		//----------------------------------------------------------------------
		#region NodeEditingTextChanged

		/// <summary>
		/// Gets or sets the name of the custom method to fire after the user has made changes to the text of a node 
		/// in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeEditingTextChanged(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="TextChangeEventArgs.html">TextChangeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeEditingTextChanged(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function showRenameInfo(tree, args)
		/// {
		///		alert('The name ' + args.getNewText() + ' was changed from ' + args.getOldText() + '.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeEditingTextChanged="showRenameInfo"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeEditingTextChanged = "showRenameInfo";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanged")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeEditingTextChanged
		{
			get
			{
				return GetProperty(NodeEditingTextChangedID);
			}
			set
			{
				SetProperty(NodeEditingTextChangedID, value);
			}
		}


		#endregion //NodeEditingTextChanged

		//----------------------------------------------------------------------
		#region NodeEditingTextChanging

		/// <summary>
		/// Gets or sets the name of the custom method to fire when the user is changing the text of 
		/// a node in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeEditingTextChanging(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="TextChangeEventArgs.html">TextChangeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeEditingTextChanging(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function limit50CharRenaming(tree, args)
		/// {
		///		if (args.getNewText().length &gt; 50)
		///		{
		///			args.setCancel(true);
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeEditingTextChanging="limit50CharRenaming"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeEditingTextChanging = "limit50CharRenaming";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanging")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeEditingTextChanging
		{
			get
			{
				return GetProperty(NodeEditingTextChangingID);
			}
			set
			{
				SetProperty(NodeEditingTextChangingID, value);
			}
		}


		#endregion //NodeEditingTextChanging

		//----------------------------------------------------------------------
		#region SelectionChanged

		/// <summary>
		/// Gets or sets the name of the custom method to fire after the user has selected new nodes 
		/// in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void SelectionChanged(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeSelectionEventArgs.html">DataTreeSelectionEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('SelectionChanged(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function expandSelectedNodes(tree, args)
		/// {
		///		var nodes = tree.getSelectedNodes();
		///		var i = 0;
		///		while (i &lt; nodes.length)
		///		{
		///			nodes[i].setExpanded(true);
		///			i++;
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents SelectionChanged="expandSelectedNodes"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.SelectionChanged = "expandSelectedNodes";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_SelectionChanged")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string SelectionChanged
		{
			get
			{
				return GetProperty(SelectionChangedID);
			}
			set
			{
				SetProperty(SelectionChangedID, value);
			}
		}


		#endregion //SelectionChanged

		//----------------------------------------------------------------------
		#region SelectionChanging

		/// <summary>
		/// Gets or sets the name of the custom method to fire when the user is attempting to select a <see cref="DataTreeNode"/> 
		/// in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void SelectionChanging(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeSelectionEventArgs.html">DataTreeSelectionEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('SelectionChanging(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function selectModder(tree, args)
		/// {
		///		var node = args.oldNode();
		///		if (node.getIndex() % 3 == 0)
		///		{
		///			alert('You cannot deselect this node');
		///			args.setCancel(true);
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents SelectionChanging="selectModder"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.SelectionChanging = "selectModder";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_SelectionChanging")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string SelectionChanging
		{
			get
			{
				return GetProperty(SelectionChangingID);
			}
			set
			{
				SetProperty(SelectionChangingID, value);
			}
		}

		#endregion //SelectionChanging

        //----------------------------------------------------------------------
        #region CheckBoxSelectionChanged

        /// <summary>
        /// Gets or sets the name of the custom method to fire after the user has checked a new <see cref="DataTreeNode"/> 
        /// in the <see cref="WebDataTree"/> in the client browser when <see cref="WebDataTree.NodeChecking"/> if and only if the
        /// new status doesn't equal what was in origin.
        /// <p class="body">The value of <see cref="CheckBoxSelectionChanged"/> and <see cref="NodeChecking"/> should be different
        /// so they don't fire for same event. When <see cref="CheckBoxSelectionChanged"/> is specified <see cref="NodeChecking"/> 
        /// is not invoked.</p>
        /// </summary>
        /// <remarks>
        /// <p class="body">The method to fire should have the following signature:</p>
        /// <p class="code">
        /// C#:<br />
        /// public void CheckBoxSelectionChanged(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeCheckboxSelectionEventArgs.html">DataTreeCheckboxSelectionEventArgs</a> e)
        /// JavaScript:<br />
        /// function ('CheckBoxSelectionChanged(sender, e)')
        /// </p>
        /// </remarks>
        /// <example>
        /// <p class="body">The following code overrides a ClientSideEvent.</p>
        /// <p class="body">ASPX/ASCX</p>
        /// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
        /// function expandSelectedChecked(tree, args)
        /// {
        ///		var nodes = tree.getCheckedNodes();
        ///		var i = 0;
        ///		while (i &lt; nodes.length)
        ///		{
        ///			nodes[i].setExpanded(true);
        ///			i++;
        ///		}
        ///	}
        /// &lt;/script&gt;</p>
        /// <p></p>
        /// <p class="body">VB</p>
        /// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
        ///     &lt;ClientEvents CheckBoxSelectionChanged="expandSelectedChecked"/&gt;
        /// &lt;/Infragistics:WebDataTree&gt;</p>
        ///<p></p>
        /// <p class="body">C#</p>
        /// <p class="code">myWebDataTree.ClientEvents.CheckBoxSelectionChanged = "expandSelectedChecked";</p>
        /// </example>
        [LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs")]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string CheckBoxSelectionChanged
        {
            get
            {
                // This event has its own ID (33), separate from NodeChecking (34), so each of the
                // two can hold a different handler name.
                return GetProperty(CheckBoxSelectionChangedID);
            }
            set
            {
                // Of the checkbox events, only this one is mapped to a postback flag in
                // PostBackAction. NodeChecking always reports Off.
                SetProperty(CheckBoxSelectionChangedID, value);
            }
        }


        #endregion //CheckBoxSelectionChanged

        //----------------------------------------------------------------------
        #region NodeChecking

        /// <summary>
        /// Gets or sets the name of the custom method to fire when the user is attempting to check a <see cref="DataTreeNode"/> 
        /// in the <see cref="WebDataTree"/> in the client browser.
        /// </summary>
        /// <remarks>
        /// <p class="body">The method to fire should have the following signature:</p>
        /// <p class="code">
        /// C#:<br />
        /// public void NodeChecking(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
        /// JavaScript:<br />
        /// function ('NodeChecking(sender, e)')
        /// </p>
        /// </remarks>
        /// <example>
        /// <p class="body">The following code overrides a ClientSideEvent.</p>
        /// <p class="body">ASPX/ASCX</p>
        /// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
        /// function checkModder(tree, args)
        /// {
        ///		var node = args.getNode();
        ///		if (node.getIndex() % 3 == 0)
        ///		{
        ///			alert('You cannot check this node');
        ///			args.setCancel(true);
        ///		}
        ///	}
        /// &lt;/script&gt;</p>
        /// <p></p>
        /// <p class="body">VB</p>
        /// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
        ///     &lt;ClientEvents NodeChecking="checkModder"/&gt;
        /// &lt;/Infragistics:WebDataTree&gt;</p>
        ///<p></p>
        /// <p class="body">C#</p>
        /// <p class="code">myWebDataTree.ClientEvents.NodeChecking = "checkModder";</p>
        /// </example>
        [LocalizedDescription("LD_DT_CE_NodeChecking")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string NodeChecking
        {
            get
            {
                return GetProperty(NodeCheckingID);
            }
            set
            {
                SetProperty(NodeCheckingID, value);
            }
        }


        #endregion //NodeChecking

        //----------------------------------------------------------------------
        #region DragStart

        /// <summary>
        /// Gets or sets the name of the custom method to fire when a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/>
        /// in the client browser is being dragged.
        /// </summary>
        /// <remarks>
        /// <p class="body">The method to fire should have the following signature:</p>
        /// <p class="code">
        /// C#:<br />
        /// public void DragStart(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeDragMoveEventArgs.html">DataTreeDragMoveEventArgs</a> e)
        /// JavaScript:<br />
        /// function ('DragStart(sender, e)')
        /// </p>
        /// </remarks>
        /// <example>
        /// <p class="body">The following code overrides a ClientSideEvent.</p>
        /// <p class="body">ASPX/ASCX</p>
        /// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
        /// function disallowNameWithSpaceDrag(tree, args)
        /// {
        ///		var node = args.getDraggingNode();
        ///		if (node.getText().indexOf(' ') &gt; 0)
        ///		{
        ///			alert('You cannot drag this node');
        ///			args.setCancel(true);
        ///		}
        ///	}
        /// &lt;/script&gt;</p>
        /// <p></p>
        /// <p class="body">VB</p>
        /// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
        ///     &lt;ClientEvents DragStart="disallowNameWithSpaceDrag"/&gt;
        /// &lt;/Infragistics:WebDataTree&gt;</p>
        ///<p></p>
        /// <p class="body">C#</p>
        /// <p class="code">myWebDataTree.ClientEvents.DragStart = "disallowNameWithSpaceDrag";</p>
        /// </example>
        [LocalizedDescription("LD_DT_CE_DragStart")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string DragStart
        {
            get
            {
                return GetProperty(DragStartID);
            }
            set
            {
                SetProperty(DragStartID, value);
            }
        }


        #endregion //DragStart

		//----------------------------------------------------------------------
		#region DragMove

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/>
		/// in the client browser is moving over another node.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void DragMove(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeDragMoveEventArgs.html">DataTreeDragMoveEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('DragMove(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function showNodeTextDuringDrag(tree, args)
		/// {
		///		var node = args.getDragOverNode();
		///		alert('You are dragging over ' + node.getText());
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents DragMove="showNodeTextDuringDrag"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.DragMove = "showNodeTextDuringDrag";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_DragOver")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string DragMove
		{
			get
			{
				// Its LocalizedDescription key is "LD_DT_CE_DragOver", not one built from the
				// property name. Rename the resource only together with this attribute.
				return GetProperty(DragMoveID);
			}
			set
			{
				SetProperty(DragMoveID, value);
			}
		}


		#endregion //DragMove

		//----------------------------------------------------------------------
		#region DragEnter

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/>
		/// in the client browser is moved onto another node.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void DragEnter(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeDragDropEventArgs.html">DataTreeDragDropEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('DragEnter(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		///	function printNodeNames(tree, args)
		///	{
		///		var newParent = args.getNewParentNode();
		///		alert('We are now dragging over the ' + newParent.getText() + ' node.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents DragEnter="printNodeNames"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.DragEnter = "printNodeNames";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_DragEnter")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string DragEnter
		{
			get
			{
				return GetProperty(DragEnterID);
			}
			set
			{
				SetProperty(DragEnterID, value);
			}
		}


		#endregion //DragEnter

		//----------------------------------------------------------------------
		#region DragLeave

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/>
		/// in the client browser is moved away from another node.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void DragLeave(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeDragDropEventArgs.html">DataTreeDragDropEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('DragLeave(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		///	function printNodeNames(tree, args)
		///	{
		///		var oldParent = args.getOldParentNode();
		///		alert('We are now not dragging over the ' + oldParent.getText() + ' node.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents DragLeave="printNodeNames"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.DragLeave = "printNodeNames";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_DragLeave")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string DragLeave
		{
			get
			{
				return GetProperty(DragLeaveID);
			}
			set
			{
				SetProperty(DragLeaveID, value);
			}
		}


		#endregion //DragLeave

		//----------------------------------------------------------------------
		
		#region DragEnd

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/>
		/// in the client browser is dropped onto another node having validated the drop location.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void DragEnd(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeDragDropEventArgs.html">DataTreeDragDropEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('DragEnd(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		///	function showNodeText(tree, args)
		///	{
		///		var node = args.getDraggingNode();
		///		alert('The ' + node.getText() + ' is not dragging anymore.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents DragEnd="showNodeText"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.DragEnd = "showNodeText";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_DragEnd")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string DragEnd
		{
			get
			{
				return GetProperty(DragEndID);
			}
			set
			{
				SetProperty(DragEndID, value);
			}
		}


		#endregion //DragEnd

		//----------------------------------------------------------------------
		#region DragCancel

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a <see cref="DataTreeNode"/> 
		/// in the <see cref="WebDataTree"/> in the client browser has been dropped onto an invalid location.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void DragCancel(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeDragDropEventArgs.html">DataTreeDragDropEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('DragCancel(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		///	function showNodeText(tree, args)
		///	{
		///		var node = args.getDraggingNode();
		///		alert('The ' + node.getText() + ' is not dragged anywhere.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents DragCancel="showNodeText"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.DragCancel = "showNodeText";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_DragCancel")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string DragCancel
		{
			get
			{
				return GetProperty(DragCancelID);
			}
			set
			{
				SetProperty(DragCancelID, value);
			}
		}


		#endregion //DragCancel

		//----------------------------------------------------------------------
		#region NodeDropped

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a new <see cref="DataTreeNode"/> has been dropped into
		/// its new position and it has been validated as a legal position in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeDropped(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeDropEventArgs.html">DataTreeDropEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeDropped(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		///	function showNodeText(tree, args)
		///	{
		///		var node = args.getDroppedNode();
		///		alert('The ' + node.getText() + ' is not dragging anymore.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeDropped="showNodeText"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeDropped = "showNodeText";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_DragDroped")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeDropped
		{
			get
			{
				// The LocalizedDescription key is "LD_DT_CE_DragDroped", spelled as it stands. It
				// must match the resource entry exactly.
				return GetProperty(NodeDroppedID);
			}
			set
			{
				// NodeDroppedID is one of the IDs that PostBackAction maps to a postback flag.
				SetProperty(NodeDroppedID, value);
			}
		}

		#endregion //NodeDropped

		//----------------------------------------------------------------------
		#region NodeDropping

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a <see cref="DataTreeNode"/> in the <see cref="WebDataTree"/>
		/// is being dropped onto another node in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeDropping(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeDropEventArgs.html">DataTreeDropEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeDropping(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		///	function showNodeText(tree, args)
		///	{
		///		var node = args.getDroppedNode();
		///		alert('The ' + node.getText() + ' is not dragging anymore.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeDropping="showNodeText"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeDropping = "showNodeText";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_DragDroping")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeDropping
		{
			get
			{
				// The LocalizedDescription key is "LD_DT_CE_DragDroping", spelled as it stands. It
				// must match the resource entry exactly.
				return GetProperty(NodeDroppingID);
			}
			set
			{
				SetProperty(NodeDroppingID, value);
			}
		}


		#endregion //NodeDropping

		//----------------------------------------------------------------------
		#region ActivationChanged

		/// <summary>
		/// Gets or sets the name of the custom method to fire after the active node that has keyboard focus is changed
		/// in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void ActivationChanged(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeActivationEventArgs.html">DataTreeActivationEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('ActivationChanged(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function setChildrenActive(tree, args)
		/// {
		///		var node = args.getNewActiveNode();
		///		var children = node.getChildNodes();
		///		tree.setActiveNode(children[0]);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents ActivationChanged="setChildrenActive"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.ActivationChanged = "setChildrenActive";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_ActivationChanged")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string ActivationChanged
		{
			get
			{
				return GetProperty(ActivationChangedID);
			}
			set
			{
				SetProperty(ActivationChangedID, value);
			}
		}


		#endregion //ActivationChanged

		//----------------------------------------------------------------------
		#region ActivationChanging

		/// <summary>
		/// Gets or sets the name of the custom method to fire when the active node that has keyboard focus is attempted to be 
		/// changed in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void ActivationChanging(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeActivationEventArgs.html">DataTreeActivationEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('ActivationChanging(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function allowSiblingActive(tree, args)
		/// {
		///		var oldNode = args.getOldActiveNode();
		///		var newNode = args.getNewActiveNode();
		///		if (!((oldNode.getParent() == null &amp;&amp; newNode.getParent() == null) || oldNode.getParent().getNodes().contains(newNode)))
		///		{
		///			args.cancel = true;
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents ActivationChanging="allowSiblingActive"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.ActivationChanging = "allowSiblingActive";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_ActivationChanging")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string ActivationChanging
		{
			get
			{
				return GetProperty(ActivationChangingID);
			}
			set
			{
				SetProperty(ActivationChangingID, value);
			}
		}


		#endregion //ActivationChanging

		//----------------------------------------------------------------------
		#region DataBinding Undocumented
		/// <summary>
		/// Gets or sets the name of the custom method to fire when the <see cref="WebDataTree"/> in the client browser is data bound.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_DataBinding")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string DataBinding
		{
			get
			{
				return GetProperty(DataBindingID);
			}
			set
			{
				SetProperty(DataBindingID, value);
			}
		}

		#endregion //DataBinding Undocumented

		//----------------------------------------------------------------------
		#region DataBound

		/// <summary>
		/// Gets or sets the name of the custom method to fire after the <see cref="WebDataTree"/> in the client
		/// browser has been completely data bound.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void DataBound(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeRangeEventArgs.html">DataTreeNodeRangeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('DataBound(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function databinding(tree, args)
		/// {
		///		args.getRanges()[0].getNodes()[args.getRanges()[0].getNodes().length - 1].setExpanded(true);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents DataBound="databinding"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.DataBound = "databinding";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_DataBound")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string DataBound
		{
			get
			{
				return GetProperty(DataBoundID);
			}
			set
			{
				SetProperty(DataBoundID, value);
			}
		}

		#endregion //DataBound

		//----------------------------------------------------------------------
		#region NodeRendering Undocumented

		/// <summary>
		/// Gets or sets the name of the custom method to fire before a <see cref="DataTreeNode"/>
		/// is rendered in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		[LocalizedDescription("LD_DT_CE_NodeRendering")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeRendering
		{
			get
			{
				return GetProperty(NodeRenderingID);
			}
			set
			{
				SetProperty(NodeRenderingID, value);
			}
		}

		#endregion //NodeRendering Undocumented

		//----------------------------------------------------------------------
		#region NodeRendered

		/// <summary>
		/// Gets or sets the name of the custom method to fire after a <see cref="DataTreeNode"/> is rendered in the <see cref="WebDataTree"/>
		/// in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeRendered(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeRendered(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function showAllNodes(tree, args)
		/// {
		///		var nodes = args.getNode();
		///		alert('Node with text:'+node.getText()+' and path:'+node.getPath().getPath()+' was just rendered.');
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeRendered="showAllNodes"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeRendered = "showAllNodes";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeRendered")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeRendered
		{
			get
			{
				return GetProperty(NodeRenderedID);
			}
			set
			{
				SetProperty(NodeRenderedID, value);
			}
		}

		#endregion //NodeRendered

		//----------------------------------------------------------------------
		#region NodeCollectionRendering

		/// <summary>
		/// Gets or sets the name of the custom method to fire before a <see cref="DataTreeNodesCollection"/> is 
		/// rendered in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeCollectionRendering(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeRangeEventArgs.html">DataTreeNodeRangeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeCollectionRendering(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function memorializeChildren(tree, args)
		/// {
		///		var ranges = args.getRanges();
		///		if (ranges.length &gt; 0)
		///		{
		///			alert(ranges[0].getParent().count());
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeCollectionRendering="memorializeChildren"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeCollectionRendering = "memorializeChildren";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendering")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeCollectionRendering
		{
			get
			{
				return GetProperty(NodeCollectionRenderingID);
			}
			set
			{
				SetProperty(NodeCollectionRenderingID, value);
			}
		}

		#endregion //NodeCollectionRendering

		//----------------------------------------------------------------------
		#region NodeCollectionRendered

		/// <summary>
		/// Gets or sets the name of the custom method to fire after a <see cref="DataTreeNodesCollection"/> is 
		/// rendered in the <see cref="WebDataTree"/> in the client browser.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeCollectionRendered(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeRangeEventArgs.html">DataTreeNodeRangeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeCollectionRendered(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function showCollectionSizes(tree, args)
		/// {
		///		var ranges = args.getRanges();
		///		if (ranges.length &gt; 0)
		///		{
		///			alert(ranges[0].getParent().count + ' nodes were just rendered.');
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeCollectionRendered="showCollectionSizes"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeCollectionRendered = "showCollectionSizes";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendered")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeCollectionRendered
		{
			get
			{
				return GetProperty(NodeCollectionRenderedID);
			}
			set
			{
				SetProperty(NodeCollectionRenderedID, value);
			}
		}

		#endregion //NodeCollectionRendered

		//----------------------------------------------------------------------
		#region NodeAdding

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a <see cref="DataTreeNode"/> is added to a 
		/// <see cref="DataTreeNodesCollection"/> in the <see cref="WebDataTree"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeAdding(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeAdding(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function cancelAdd(tree, args)
		/// {
		///		var node = args.getNode();
		///		if (node.getText() == '')
		///		{
		///			args.setCancel(true);
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeAdding="cancelAdd"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeAdding = "cancelAdd";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeAdding")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeAdding
		{
			get
			{
				return GetProperty(NodeAddingID);
			}
			set
			{
				SetProperty(NodeAddingID, value);
			}
		}

		#endregion //NodeAdding

		//----------------------------------------------------------------------
		#region NodeAdded

		/// <summary>
		/// Gets or sets the name of the custom method to fire after a <see cref="DataTreeNode"/> is added to a 
		/// <see cref="DataTreeNodesCollection"/> in the <see cref="WebDataTree"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeAdded(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeAdded(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function selectAfterAdd(tree, args)
		/// {
		///		var node = args.getNode();
		///		node.setSelected(true);
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeAdded="selectAfterAdd"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeAdded = "selectAfterAdd";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeAdded")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeAdded
		{
			get
			{
				return GetProperty(NodeAddedID);
			}
			set
			{
				SetProperty(NodeAddedID, value);
			}
		}

		#endregion //NodeAdded

		//----------------------------------------------------------------------
		#region NodeRemoving

		/// <summary>
		/// Gets or sets the name of the custom method to fire when a <see cref="DataTreeNode"/> is being removed from a 
		/// <see cref="DataTreeNodesCollection"/> in the <see cref="WebDataTree"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeRemoving(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeRemoving(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function cancelRemove(tree, args)
		/// {
		///		var node = args.getNode();
		///		if (node.isSelected())
		///		{
		///			args.setCancel(true);
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeRemoving="cancelRemove"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeRemoving = "cancelRemove";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeRemoving")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeRemoving
		{
			get
			{
				return GetProperty(NodeRemovingID);
			}
			set
			{
				SetProperty(NodeRemovingID, value);
			}
		}

		#endregion //NodeRemoving

		//----------------------------------------------------------------------
		#region NodeRemoved

		/// <summary>
		/// Gets or sets the name of the custom method to fire after the <see cref="DataTreeNode"/> is removed from a 
		/// <see cref="DataTreeNodesCollection"/> in the <see cref="WebDataTree"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">The method to fire should have the following signature:</p>
		/// <p class="code">
		/// C#:<br />
		/// public void NodeRemoved(<a href="WebDataTree.html">WebDataTree</a> sender, <a href="DataTreeNodeEventArgs.html">DataTreeNodeEventArgs</a> e)
		/// JavaScript:<br />
		/// function ('NodeRemoved(sender, e)')
		/// </p>
		/// </remarks>
		/// <example>
		/// <p class="body">The following code overrides a ClientSideEvent.</p>
		/// <p class="body">ASPX/ASCX</p>
		/// <p class="code">&lt;script language=&quot;javascript&quot;&gt;
		/// function countRemove(tree, args)
		/// {
		///		var node = args.getNode();
		///		if (node.getParent() != null)
		///		{
		///			alert(node.getParent().getNodes().count() + ' nodes remaining on this level.');
		///		}
		///	}
		/// &lt;/script&gt;</p>
		/// <p></p>
		/// <p class="body">VB</p>
		/// <p class="code">&lt;Infragistics:WebDataTree id="WebDataTree1">
		///     &lt;ClientEvents NodeRemoved="countRemove"/&gt;
		/// &lt;/Infragistics:WebDataTree&gt;</p>
		///<p></p>
		/// <p class="body">C#</p>
		/// <p class="code">myWebDataTree.ClientEvents.NodeRemoved = "countRemove";</p>
		/// </example>
		[LocalizedDescription("LD_DT_CE_NodeRemoved")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		public string NodeRemoved
		{
			get
			{
				return GetProperty(NodeRemovedID);
			}
			set
			{
				SetProperty(NodeRemovedID, value);
			}
		}

		#endregion //NodeRemoved

		//----------------------------------------------------------------------
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Without an owning tree there are no AutoPostBackFlags to read, so the method falls
			// through to Off.
			if (_dataTree != null)
			{
				// Only nine events can start a postback: NodeClick, NodeEditingTextChanged,
				// SelectionChanged, CheckBoxSelectionChanged, NodeExpanded, NodeCollapsed,
				// NodeAdded, NodeRemoved and NodeDropped. The "-ing" events that can be cancelled,
				// and all key, hover, drag, render and bind events, always report Off.
				if (indexOfClientEventName == NodeClickID)
					return _dataTree.AutoPostBackFlags.NodeClick;

				// The tree's setting for this event is returned as it is. No other condition is
				// applied here.
				if (indexOfClientEventName == NodeEditingTextChangedID)
					return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;

				if (indexOfClientEventName == SelectionChangedID)
					return _dataTree.AutoPostBackFlags.SelectionChanged;

                // To let another event post back, add a test here that returns the matching
                // AutoPostBackFlags member. An event left out always falls through to Off.
                if (indexOfClientEventName == CheckBoxSelectionChangedID)
                    return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;

				if (indexOfClientEventName == NodeExpandedID)
					return _dataTree.AutoPostBackFlags.NodeExpanded;

				if (indexOfClientEventName == NodeCollapsedID)
					return _dataTree.AutoPostBackFlags.NodeCollapsed;

				// Adding and removing post back only in their completed forms (NodeAdded,
				// NodeRemoved), not in NodeAdding or NodeRemoving.
				if (indexOfClientEventName == NodeAddedID)
					return _dataTree.AutoPostBackFlags.NodeAdded;
			
				if (indexOfClientEventName == NodeRemovedID)
					return _dataTree.AutoPostBackFlags.NodeRemoved;

				// Only the completed drop can post back. NodeDropping, DragEnd and DragCancel
				// report Off.
				if (indexOfClientEventName == NodeDroppedID)
					return _dataTree.AutoPostBackFlags.NodeDropped;
			}
			// Default for any ID not matched above, for an ID outside the 3 to 44 range, and for
			// an instance that has no owning tree.
			return AutoPostBackFlag.Off;
		}
	}
}
