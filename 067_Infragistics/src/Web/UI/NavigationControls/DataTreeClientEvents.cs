using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.Web.UI;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A class that holds the client events for the <see cref="WebDataTree"/>
	/// </summary>
	public class DataTreeClientEvents : ClientEventsBase
	{
		#region private static members

		// Adding new client events to the end of the list so that it 
		// will not change the saved view state.
		/// <summary>
		/// Names of the events.
		/// </summary>
		private static string[] _namesLocal = new string[] { "KeyDown",
			"KeyPress",
			"KeyUp",
			"NodeClick",
			"NodeCollapsed",
			"NodeCollapsing",
			"NodeExpanded",
			"NodeExpanding",
			"NodeHovered",
			"NodeUnhovered",
			"NodePopulated",
			"NodePopulating",
			"NodeEditingEntered",
			"NodeEditingEntering",
			"NodeEditingExited",
			"NodeEditingExiting",
			"NodeEditingTextChanged",
			"NodeEditingTextChanging",
			"SelectionChanged",
			"SelectionChanging",
			"DragStart",
			"DragEnter",
			"DragMove",
			"DragLeave",
			"DragEnd",
			"DragCancel",
			"NodeDropping",
			"NodeDropped",
			"ActivationChanged",
			"ActivationChanging",
			"CheckBoxSelectionChanged",
			"NodeChecking",
			"DataBinding",
            "DataBound",
            "NodeRendering",
            "NodeRendered",
            "NodeCollectionRendering",
            "NodeCollectionRendered",
            "NodeAdding",
            "NodeAdded",
            "NodeRemoving",
            "NodeRemoved",
		};

		/// <summary>
		/// ID of the KeyDown event
		/// </summary>
		private const int KeyDownID = 3;

		/// <summary>
		/// ID of the KeyPress event
		/// </summary>
		private const int KeyPressID = 4;

		/// <summary>
		/// ID of the KeyUp event.
		/// </summary>
		private const int KeyUpID = 5;

		/// <summary>
		/// ID of the NodeClick event.
		/// </summary>
		private const int NodeClickID = 6;

		/// <summary>
		/// ID of the NodeEditingExiting event.
		/// </summary>
		private const int NodeEditingExitingID = 18;

		/// <summary>
		/// ID of the NodeEditingExited event.
		/// </summary>
		private const int NodeEditingExitedID = 17;
		
		/// <summary>
		/// ID of the NodeEditingEntering event.
		/// </summary>
		private const int NodeEditingEnteringID = 16;
		
		/// <summary>
		/// ID of the NodeEditingEntered event.
		/// </summary>
		private const int NodeEditingEnteredID = 15;
		
		/// <summary>
		/// ID of the NodeEditingTextChanged event.
		/// </summary>
		private const int NodeEditingTextChangedID = 19;
		
		/// <summary>
		/// ID of the NodeEditingTextChanging event.
		/// </summary>
		private const int NodeEditingTextChangingID = 20;

		/// <summary>
		/// ID of the SelectionChanged event.
		/// </summary>
		private const int SelectionChangedID = 21;

		/// <summary>
		/// ID of the SelectionChanging event.
		/// </summary>
		private const int SelectionChangingID = 22;

		/// <summary>
		/// ID of the NodePopulating event.
		/// </summary>
		private const int NodePopulatingID = 14;

		/// <summary>
		/// ID of the NodePopulated event.
		/// </summary>
		private const int NodePopulatedID = 13;

		/// <summary>
		/// ID of the DragStart event.
		/// </summary>
		private const int DragStartID = 23;

		/// <summary>
		/// ID of the DragMove event.
		/// </summary>
		private const int DragMoveID = 25;

		/// <summary>
		/// ID of the DragEnter event.
		/// </summary>
		private const int DragEnterID = 24;

		/// <summary>
		/// ID of the NodeHovered event.
		/// </summary>
		private const int NodeHoveredID = 11;

		/// <summary>
		/// ID of the NodeUnhovered event.
		/// </summary>
		private const int NodeUnhoveredID = 12;

		/// <summary>
		/// ID of the NodeCollapsing event.
		/// </summary>
		private const int NodeCollapsingID = 8;

		/// <summary>
		/// ID of the NodeCollapsed event.
		/// </summary>
		private const int NodeCollapsedID = 7;

		/// <summary>
		/// ID of the NodeExpanding event.
		/// </summary>
		private const int NodeExpandingID = 10;

		/// <summary>
		/// ID of the NodeExpanded event.
		/// </summary>
		private const int NodeExpandedID = 9;

		/// <summary>
		/// These drag and drop IDs follow the positions of their names in _namesLocal plus three.
		/// "DragLeave" sits at position 23, so its ID is 26. "NodeDropping" comes before
		/// "NodeDropped" in the list, so it gets 29 and "NodeDropped" gets 30.
		/// </summary>
		private const int DragLeaveID = 26;
		private const int DragEndID = 27;
        private const int DragCancelID = 28;
		private const int NodeDroppingID = 29;
		private const int NodeDroppedID = 30;

        /// <summary>
        /// ID of the ActivationChanged event.
        /// </summary>
        private const int ActivationChangedID = 31;

        /// <summary>
        /// ID of the ActivationChanging event.
        /// </summary>
        private const int ActivationChangingID = 32;

        /// <summary>
        /// ID of the CheckBoxSelectionChanged event
        /// </summary>
        private const int CheckBoxSelectionChangedID = 33;

        /// <summary>
        /// ID of the NodeChecking event.
        /// </summary>
        private const int NodeCheckingID = 34;

        /// <summary>
        /// ID of the DataBinding event.
        /// </summary>
        private const int DataBindingID = 35;

        /// <summary>
        /// ID of the DataBound event.
        /// </summary>
        private const int DataBoundID = 36;
        
        // Added new client events.
        private const int NodeRenderingID = 37;
        /// <summary>
        /// The rendering pair and the node collection rendering pair keep the list order of their
        /// names, "Rendering" before "Rendered". So NodeRenderedID is 38 and
        /// NodeCollectionRenderingID follows at 39.
        /// </summary>
        private const int NodeRenderedID = 38;
        private const int NodeCollectionRenderingID = 39;
        private const int NodeCollectionRenderedID = 40;
        /// <summary>
        /// "NodeAdding" is at position 38 of _namesLocal, giving 41. Unlike the collapse and expand
        /// pairs, the adding and removing pairs list the "-ing" name first, so the "-ed" IDs here
        /// are one higher than their "-ing" partners.
        /// </summary>
        private const int NodeAddingID = 41;
        private const int NodeAddedID = 42;
        private const int NodeRemovingID = 43;
        /// <summary>
        /// NodeRemovedID is the highest ID, 44, taken by the last name in _namesLocal at position
        /// 41. NumberOfProperties below is 45, one past this value, so the two must move together
        /// when a name is appended.
        /// </summary>
        private const int NodeRemovedID = 44;
        /// <summary>
        /// This equals the number of entries in _namesLocal, 42. They are numbered 0 to 41 in the
        /// list and 3 to 44 as IDs. Appending a name means raising this value and
        /// NumberOfProperties, and adding the next ID, 45.
        /// </summary>
        private const int NumberOfPropertiesLocal = 42;

        /// <summary>
		/// The number of event properties on this class.
		/// </summary>
		protected const int NumberOfProperties = 45;
		#endregion

		#region Private/Internal members

		/// <summary>
		/// Set only by the constructor that takes an owner, so it stays null after the
		/// parameterless constructor. PostBackAction reads it to reach the owner's
		/// AutoPostBackFlags.
		/// </summary>
		private WebDataTree _dataTree;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DataTreeClientEvents"/> class.
		/// </summary>
		public DataTreeClientEvents()
			: base( null, false )
		{
			// Every constructor must register _namesLocal, because each ID constant is the
			// position of its name in this list plus three. Without this call the IDs would point
			// at no name or at the wrong one.
			AddNames( _namesLocal );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataTreeClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="trackViewState">if set to <c>true</c> [track view state].</param>
		public DataTreeClientEvents( WebDataTree owner,
			bool trackViewState )
			: base( owner, trackViewState )
		{
			// Same registration as in the parameterless constructor. It has to happen here too, so
			// that the IDs line up with the names whichever constructor built the object.
			this.AddNames( _namesLocal );
			// Keeping the owner lets PostBackAction read the tree's per-event AutoPostBackFlags.
			// The base receives the same owner through the constructor chain.
			_dataTree = owner;
		}

		#endregion

		#region Public properties

		#region Wrapper properties

		#region General events

		#region KeyDown

		/// <summary>
		/// A client-side event that is called when the key goes down within the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_KeyDown" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		public string KeyDown
		{
			// KeyDownID is 3 because "KeyDown" is the first name in _namesLocal. No constant in
			// this class takes an ID below 3.
			get
			{
				return this.GetProperty( KeyDownID );
			}
			set
			{
				this.SetProperty( KeyDownID, value );
			}
		}

		#endregion

		#region KeyPress

		/// <summary>
		/// A client-side event that is called when the key is pressed within the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_KeyPress" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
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

		#endregion

		#region KeyUp

		/// <summary>
		/// A client-side event that is called when the key is up within the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_KeyUp" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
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

		#endregion

		#endregion

		#region Node expansion

		#region NodeClick

		/// <summary>
		/// A client-side event that is called right after the node is clicked within the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_NodeClick" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		public string NodeClick
		{
			get
			{
				return this.GetProperty( NodeClickID );
			}
			set
			{
				this.SetProperty( NodeClickID, value );
			}
		}

		#endregion

		#region NodeCollapsed

		/// <summary>
		/// A client-side event that is called after the node has been collapsed in the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_NodeCollapsed" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		public string NodeCollapsed
		{
			get
			{
				// NodeCollapsedID is 7 and NodeCollapsingID is 8, because the list puts
				// "NodeCollapsed" before "NodeCollapsing". The same "-ed" first order holds for
				// the expand, populate, editing, selection and activation pairs.
				return this.GetProperty( NodeCollapsedID );
			}
			set
			{
				this.SetProperty( NodeCollapsedID, value );
			}
		}

		#endregion

		#region NodeCollapsing


		/// <summary>
		/// A client-side event that is called if a node is being collapsed in the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_NodeCollapsing" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		public string NodeCollapsing
		{
			get
			{
				return this.GetProperty( NodeCollapsingID );
			}
			set
			{
				this.SetProperty( NodeCollapsingID, value );
			}
		}

		#endregion

		#region NodeExpanded

		/// <summary>
		/// A client-side event that is called after the node has been expanded in the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_NodeExpanded" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		public string NodeExpanded
		{
			get
			{
				return this.GetProperty( NodeExpandedID );
			}
			set
			{
				this.SetProperty( NodeExpandedID, value );
			}
		}

		#endregion

		#region NodeExpanding

		/// <summary>
		/// A client-side event that is called if a node is being expanded in the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodeExpanding" )]
		public string NodeExpanding
		{
			get
			{
				return this.GetProperty( NodeExpandingID );
			}
			set
			{
				this.SetProperty( NodeExpandingID, value );
			}
		}

		#endregion

		#endregion

		#region Node hovering

		#region NodeHovered

		/// <summary>
		/// A client-side event that is called after the node has been hovered in the ig_webDataTree. 
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodeHovered" )]
		public string NodeHovered
		{
			get
			{
				return this.GetProperty( NodeHoveredID );
			}
			set
			{
				this.SetProperty( NodeHoveredID, value );
			}
		}

		#endregion

		#region NodeUnhovered

		/// <summary>
		/// A client-side event that is called after the node has been unhovered in the ig_webDataTree. 
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodeUnhovered" )]
		public string NodeUnhovered
		{
			get
			{
				return this.GetProperty( NodeUnhoveredID );
			}
			set
			{
				this.SetProperty( NodeUnhoveredID, value );
			}
		}

		#endregion

		#endregion		

		#region Populating node

		/// <summary>
		/// A client-side event that is called after the node has been populated with the
		/// child nodes in the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodePopulated" )]
		public string NodePopulated
		{
			get
			{
				return this.GetProperty( NodePopulatedID );
			}
			set
			{
				this.SetProperty( NodePopulatedID, value );
			}
		}

		/// <summary>
		/// A client-side event that is called if a node is being populated in the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodePopulating" )]
		public string NodePopulating
		{
			get
			{
				return this.GetProperty( NodePopulatingID );
			}
			set
			{
				this.SetProperty( NodePopulatingID, value );
			}
		}

		#endregion

		#region Label editing window

		#region NodeEditingEntered

		/// <summary>
		/// A client-side event that is called after the editing window has been shown in the ig_webDataTree. 
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodeEditingEntered" )]
		public string NodeEditingEntered
		{
			get
			{
				// NodeEditingEnteredID is 15: the list position of "NodeEditingEntered", 12, plus
				// three. The editing constants are declared in a different order than their
				// values. Their values, not their declaration order, are what must match the list.
				return this.GetProperty( NodeEditingEnteredID );
			}
			set
			{
				this.SetProperty( NodeEditingEnteredID, value );
			}
		}

		#endregion

		#region NodeEditingEntering

		/// <summary>
		/// A client-side event that is called before the editing window is shown in the ig_webDataTree. 
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodeEditingEntering" )]
		public string NodeEditingEntering
		{
			get
			{
				return this.GetProperty( NodeEditingEnteringID );
			}
			set
			{
				this.SetProperty( NodeEditingEnteringID, value );
			}
		}

		#endregion		

		#region NodeEditingExited

		/// <summary>
		/// A client-side event that is called after the editing window has been hidden in the ig_webDataTree. 
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodeEditingExited" )]
		public string NodeEditingExited
		{
			get
			{
				return this.GetProperty( NodeEditingExitedID );
			}
			set
			{
				this.SetProperty( NodeEditingExitedID, value );
			}
		}

		#endregion

		#region NodeEditingExiting

		/// <summary>
		/// A client-side event that is called before the editing window is hidden in the ig_webDataTree. 
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodeEditingExiting" )]
		public string NodeEditingExiting
		{
			get
			{
				return this.GetProperty( NodeEditingExitingID );
			}
			set
			{
				this.SetProperty( NodeEditingExitingID, value );
			}
		}

		#endregion

		#region NodeEditingTextChanged

		/// <summary>
		/// A client-side event that is called after the changes has been made to the text of the editing window in the ig_webDataTree. 
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodeEditingTextChanged" )]
		public string NodeEditingTextChanged
		{
			get
			{
				return this.GetProperty( NodeEditingTextChangedID );
			}
			set
			{
				this.SetProperty( NodeEditingTextChangedID, value );
			}
		}

		#endregion

		#region NodeEditingTextChanging

		/// <summary>
		/// A client-side event that is called before the changes has been made to the text of the editing window in the ig_webDataTree. 
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_NodeEditingTextChanging" )]
		public string NodeEditingTextChanging
		{
			get
			{
				return this.GetProperty( NodeEditingTextChangingID );
			}
			set
			{
				this.SetProperty( NodeEditingTextChangingID, value );
			}
		}

		#endregion

		#endregion

		#region Selection

		#region SelectionChanged

		/// <summary>
		/// A client-side event that is called after the selection has been changed in the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_SelectionChanged" )]
		public string SelectionChanged
		{
			get
			{
				return this.GetProperty( SelectionChangedID );
			}
			set
			{
				this.SetProperty( SelectionChangedID, value );
			}
		}

		#endregion

		#region SelectionChanging

		/// <summary>
		/// A client-side event that is called before the selection is changed in the WebDataTree.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs" } )]
		[LocalizedDescription( "LD_DT_CE_SelectionChanging" )]
		public string SelectionChanging
		{
			get
			{
				return this.GetProperty( SelectionChangingID );
			}
			set
			{
				this.SetProperty( SelectionChangingID, value );
			}
		}

        #endregion

        #region CheckBoxSelectionChanged

        /// <summary>
        /// A client-side event that is called after the checkbox selection has been changed in the WebDataTree.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs" })]
        [LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
        public string CheckBoxSelectionChanged
        {
            get
            {
                return this.GetProperty(CheckBoxSelectionChangedID);
            }
            set
            {
                // CheckBoxSelectionChanged, ID 33, is mapped in PostBackAction to the owner's
                // CheckBoxSelectionChanged flag. NodeChecking, ID 34, is not mapped.
                this.SetProperty(CheckBoxSelectionChangedID, value);
            }
        }

        #endregion

        #region NodeChecking

        /// <summary>
        /// A client-side event that is called before the node checked state is changed in the WebDataTree.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [LocalizedDescription("LD_DT_CE_NodeChecking")]
        public string NodeChecking
        {
            get
            {
                return this.GetProperty(NodeCheckingID);
            }
            set
            {
                this.SetProperty(NodeCheckingID, value);
            }
        }

        #endregion

        #endregion

        #region Drag and drop

        #region DragStart

        /// <summary>
        /// A client-side event that is called after the drag and drop operation 
        /// has been started on the node's clip.
        /// </summary>
        [DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_DragStart" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "DataTreeDragMoveEventArgs" } )]
		public string DragStart
		{
			get
			{
				return this.GetProperty( DragStartID );
			}
			set
			{
				this.SetProperty( DragStartID, value );
			}
		}

		#endregion

		#region DragEnter

		/// <summary>
		/// A client-side event that is called after the drag and drop operation 
		/// has entered a node's area.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_DragEnter" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "DataTreeDragDropEventArgs" } )]
		public string DragEnter
		{
			get
			{
				return this.GetProperty( DragEnterID );
			}
			set
			{
				this.SetProperty( DragEnterID, value );
			}
		}

		#endregion

		#region DragMove

		/// <summary>
		/// A client-side event that is called while the drag and drop operation 
		/// is being hovered over a node's clip.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_DragOver" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "DataTreeDragMoveEventArgs" } )]
		public string DragMove
		{
			get
			{
				return this.GetProperty( DragMoveID );
			}
			set
			{
				this.SetProperty( DragMoveID, value );
			}
		}

		#endregion

		#region DragLeave

		/// <summary>
		/// A client-side event that is called after the drag and drop operation 
		/// has left a node's area.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_DragLeave" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "DataTreeDragDropEventArgs" } )]
		public string DragLeave
		{
			get
			{
				return this.GetProperty( DragLeaveID );
			}
			set
			{
				this.SetProperty( DragLeaveID, value );
			}
		}

		#endregion

		#region DragEnd

		/// <summary>
		/// A client-side event that is called after the successful end of the 
		/// drag and drop mouse gesture - eg. when the mouse is moved from the 
		/// source node to the target node, without leaving the tree, while 
		/// the mouse button is up.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_DragEnd" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "DataTreeDragDropEventArgs" } )]
		public string DragEnd
		{
			get
			{
				return this.GetProperty( DragEndID );
			}
			set
			{
				this.SetProperty( DragEndID, value );
			}
		}

		#endregion
		
		#region DragCancel

		/// <summary>
		/// A client-side event that is called after the unsuccessful end of the 
		/// drag and drop mouse gesture - eg. when the mouse is moved outside of 
		/// tree, while the mouse button is up.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_DragCancel" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "DataTreeDragDropEventArgs" } )]
		public string DragCancel
		{
			get
			{
				return this.GetProperty( DragCancelID );
			}
			set
			{
				this.SetProperty( DragCancelID, value );
			}
		}

		#endregion

		#region NodeDropped

		/// <summary>
		/// A client-side event that is called after a successful single 
		/// drag and drop node movement has been completed.
		/// Use the DragDropNodeEventArgs object to obtain the target node specified  
		/// when the drag and drop operation has been completed on a node.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_DragDroped" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "DataTreeDragDropEventArgs" } )]
		public string NodeDropped
		{
			get
			{
				// NodeDroppedID is 30. It is one of the events PostBackAction can turn into a
				// postback, using the owner's NodeDropped flag.
				return this.GetProperty( NodeDroppedID );
			}
			set
			{
				this.SetProperty( NodeDroppedID, value );
			}
		}

		#endregion

		#region NodeDropping
		/// <summary>
		/// A client-side event that is called before a node has been dropped 
		/// in the WebDataTree.
		/// Use the DragDropNodeEventArgs object to obtain the target node specified when 
		/// the drag and drop operation is about to be completed.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[SwitchToDesignView( true )]
		[LocalizedDescription( "LD_DT_CE_DragDroping" )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "DataTreeDragDropEventArgs" } )]
		public string NodeDropping
		{
			get
			{
				return this.GetProperty( NodeDroppingID );
			}
			set
			{
				this.SetProperty( NodeDroppingID, value );
			}
		}
		#endregion

		#endregion

        #region Activation

        #region ActivationChanged

        /// <summary>
        /// A client-side event that is called after the activation state has been
        /// changed in the WebDataTree.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
        [SwitchToDesignView( true )]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs" } )]
        [LocalizedDescription( "LD_DT_CE_ActivationChanged" )]
        public string ActivationChanged
        {
            // ActivationChanged, ID 31, and ActivationChanging, ID 32, have no postback mapping.
            // PostBackAction always returns Off for them.
            get
            {
                return this.GetProperty( ActivationChangedID );
            }
            set
            {
                this.SetProperty( ActivationChangedID, value );
            }
        }

        #endregion

        #region ActivationChanging

        /// <summary>
        /// A client-side event that is called before the activation is changed in the WebDataTree.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof( System.Drawing.Design.UITypeEditor ) )]
        [SwitchToDesignView( true )]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs" } )]
        [LocalizedDescription( "LD_DT_CE_ActivationChanging" )]
        public string ActivationChanging
        {
            get
            {
                return this.GetProperty( ActivationChangingID );
            }
            set
            {
                this.SetProperty( ActivationChangingID, value );
            }
        }

        #endregion

        #endregion

        #region DataBinding

        /// <summary>
        /// A client-side event that is called prior to the WebDataTree binding to its data source.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [LocalizedDescription( "LD_DT_CE_DataBinding" )]
        public string DataBinding
        {
            get
            {
                // This property and DataBound are hidden from the property grid and IntelliSense.
                // They are still read and written through their ID slots, 35 and 36, and can be
                // set from markup or code.
                return this.GetProperty( DataBindingID );
            }
            set
            {
                this.SetProperty( DataBindingID, value );
            }
        }


        #endregion

        #region DataBound

        #region DataBound
        /// <summary>
        /// A client-side event that is called after the WebDataTree has bound to its data source.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [LocalizedDescription("LD_DT_CE_DataBound")]
        public string DataBound
        {
            get
            {
                return this.GetProperty(DataBoundID);
            }
            set
            {
                this.SetProperty(DataBoundID, value);
            }
        }
        #endregion

        #endregion

        #region NodeRendering

        /// <summary>
        /// A client-side event that is called after a WebDataTreeNode has been created in its 
        /// container's child nodes collection but before it has been rendered.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [LocalizedDescription( "LD_DT_CE_NodeRendering" )]
        public string NodeRendering
        {
            get
            {
                // The rendering properties carry no designer editor and are hidden like
                // DataBinding. They keep IDs 37 to 40 in the same shared collection.
                return this.GetProperty( NodeRenderingID );
            }
            set
            {
                this.SetProperty( NodeRenderingID, value );
            }
        }

        #endregion

        #region NodeRendered

        /// <summary>
        /// A client-side event that called after a WebDataTreeNode has been rendered.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [LocalizedDescription( "LD_DT_CE_NodeRendered" )]
        public string NodeRendered
        {
            get
            {
                return this.GetProperty( NodeRenderedID );
            }
            set
            {
                this.SetProperty( NodeRenderedID, value );
            }
        }

        #endregion

        #region NodeCollectionRendering

        /// <summary>
        /// A client-side event that is called when a WebDataTree is rendering a node collection.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [LocalizedDescription( "LD_DT_CE_NodeCollectionRendering" )]
        public string NodeCollectionRendering
        {
            get
            {
                return this.GetProperty( NodeCollectionRenderingID );
            }
            set
            {
                this.SetProperty( NodeCollectionRenderingID, value );
            }
        }

        #endregion

        #region NodeCollectionRendered

        /// <summary>
        /// A client-side event that is called when a WebDataTree has rendered a node collection.
        /// </summary>
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [LocalizedDescription( "LD_DT_CE_NodeCollectionRendered" )]
        public string NodeCollectionRendered
        {
            get
            {
                return this.GetProperty( NodeCollectionRenderedID );
            }
            set
            {
                this.SetProperty( NodeCollectionRenderedID, value );
            }
        }

        #endregion

        #region NodeAdding

        /// <summary>
        /// This event can be used to cancel the adding of the node by returning false from the function that the function is set to
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
        [LocalizedDescription("LD_DT_CE_NodeAdding")]
        public string NodeAdding
        {
            get
            {
                // PostBackAction returns Off for NodeAdding, ID 41. Only NodeAdded, ID 42, can be
                // tied to a postback.
                return this.GetProperty( NodeAddingID );
            }
            set
            {
                this.SetProperty( NodeAddingID, value );
            }
        }

        #endregion

        #region NodeAdded



        /// <summary>
        /// This event is called after the node has been added
        /// The function will receive two parameters 1. the treenode instance and 2. DataTreeNodeEventArgs instance that contains the node's index and path information.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
        [LocalizedDescription("LD_DT_CE_NodeAdded")]
        public string NodeAdded
        {
            get
            {
                return this.GetProperty( NodeAddedID );
            }
            set
            {
                this.SetProperty( NodeAddedID, value );
            }
        }

        #endregion

        #region NodeRemoving

        /// <summary>
        /// This event is called before the node is removed.  This provides the opportunity to invoke methods, do validation or cancel the removal if you return false.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
        [LocalizedDescription("LD_DT_CE_NodeRemoving")]
        public string NodeRemoving
        {
            get
            {
                // PostBackAction returns Off for NodeRemoving, ID 43. Only NodeRemoved, ID 44, can
                // be tied to a postback.
                return this.GetProperty( NodeRemovingID );
            }
            set
            {
                this.SetProperty( NodeRemovingID, value );
            }
        }

        #endregion

        #region NodeRemoved


        /// <summary>
        /// This event is called after the node has been removed.  The first parameter is the treenode instance and the 
        /// second the DataTreeNodeEventArgs instance that contains the node's current index and path information.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Infragistics_Web_Design, typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" } )]
        [LocalizedDescription("LD_DT_CE_NodeRemoved")]
        public string NodeRemoved
        {
            get
            {
                return this.GetProperty( NodeRemovedID );
            }
            set
            {
                this.SetProperty( NodeRemovedID, value );
            }
        }

        #endregion

        #endregion

        #endregion

        #region base members

        /// <summary>
        /// This method gets called for each client event when it is being rendered into 
        /// JavaScript.  Given the index of the event in the shared names collection, 
        /// you return the corresponding AutoPostBackFlag.
        /// </summary>
        /// <param name="indexOfClientEventName">The index of the client event (the index of 
        /// a string in the shared client event names collection</param>
        /// <returns>A flag to indicate which PostBack actions are enabled for this event</returns>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            // With no owner there are no flags to read, so every event reports Off. This is the
            // case after the parameterless constructor.
            if ( this._dataTree != null )
            {
                // These comparisons work only because each ID equals the index of its name in the
                // shared names collection that the caller passes in. A shifted ID would attach a
                // postback flag to the wrong event. The IDs are distinct, so the order of these
                // checks does not change the result.
                if ( indexOfClientEventName == NodeClickID )
                    return this._dataTree.AutoPostBackFlags.NodeClick;
                // Text changes post back according to the owner's NodeEditingTextChanged flag. The
                // entering and exiting editing events are not matched and fall through to Off.
                if ( indexOfClientEventName == NodeEditingTextChangedID )
                    return this._dataTree.AutoPostBackFlags.NodeEditingTextChanged;
                // Only the "-ed" selection event is mapped. SelectionChanging, ID 22, reaches Off
                // at the end.
                if ( indexOfClientEventName == SelectionChangedID )
                    return this._dataTree.AutoPostBackFlags.SelectionChanged;
                if ( indexOfClientEventName == CheckBoxSelectionChangedID )
                    return this._dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
                // The expand and collapse results map to their own flags. NodeExpanding, ID 10,
                // and NodeCollapsing, ID 8, are not mapped.
                if ( indexOfClientEventName == NodeExpandedID )
                    return this._dataTree.AutoPostBackFlags.NodeExpanded;
                if ( indexOfClientEventName == NodeCollapsedID )
                    return this._dataTree.AutoPostBackFlags.NodeCollapsed;

                // Added new client events.
                if ( indexOfClientEventName == NodeAddedID )
                    return this._dataTree.AutoPostBackFlags.NodeAdded;
                if ( indexOfClientEventName == NodeRemovedID )
                    return this._dataTree.AutoPostBackFlags.NodeRemoved;
                // NodeDropped, ID 30, is mapped. NodeDropping, ID 29, is not and ends at Off.
                if ( indexOfClientEventName == NodeDroppedID )
                    return this._dataTree.AutoPostBackFlags.NodeDropped;
            }

            // Every event not matched above returns Off: key, hover, drag in progress, populate,
            // activation, checking, binding, rendering and the "-ing" events. Every event also
            // returns Off when there is no owner.
            return AutoPostBackFlag.Off;
        }
        #endregion

    }
}
