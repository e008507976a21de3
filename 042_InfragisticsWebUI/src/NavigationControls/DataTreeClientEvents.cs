/*
 * Holds a data tree's client-side event settings as strings, one for each of 42 tree events, and
 * tells the shared base class which of those events are tied to an automatic postback. Each public
 * property reads and writes through the base class's GetProperty and SetProperty, keyed by a
 * private integer ID. The constructors register the event names through AddNames, and the names
 * line up with the IDs by order. An instance built with an owning WebDataTree answers
 * PostBackAction from that tree's AutoPostBackFlags for nine of the IDs. With no owner, or for any
 * other ID, PostBackAction returns AutoPostBackFlag.Off.
 */
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Web;
using System.Security.Permissions;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Class that represents a collection of client-side events.
	/// </summary>
    public class DataTreeClientEvents : ClientEventsBase
	{
		#region private const

		/// <summary>
		/// Local event IDs start at 3 and run without gaps up to 44, which gives 42 slots. Each ID
		/// is the key that its property passes to GetProperty and SetProperty. The ID minus 3 is
		/// the position of its name in _namesLocal, so KeyDown pairs with position 0.
		/// </summary>
		private const int KeyDownID = 3;
        /// <summary>
        /// ID 4 pairs with _namesLocal position 1; PostBackAction does not map it, so it yields
        /// Off.
        /// </summary>
        private const int KeyPressID = 4;
        /// <summary>
        /// ID 5 pairs with _namesLocal position 2; KeyDown, KeyPress and KeyUp all use the node
        /// event argument type.
        /// </summary>
        private const int KeyUpID = 5;
        /// <summary>
        /// One of the nine IDs that PostBackAction maps to a flag on the owning tree, here
        /// AutoPostBackFlags.NodeClick.
        /// </summary>
        private const int NodeClickID = 6;
        /// <summary>
        /// Mapped in PostBackAction to AutoPostBackFlags.NodeCollapsed; its partner NodeCollapsing,
        /// ID 8, is not mapped.
        /// </summary>
        private const int NodeCollapsedID = 7;
        private const int NodeCollapsingID = 8;
        /// <summary>
        /// Mapped in PostBackAction to AutoPostBackFlags.NodeExpanded; NodeExpanding, ID 10, yields
        /// Off.
        /// </summary>
        private const int NodeExpandedID = 9;
        private const int NodeExpandingID = 10;
        private const int NodeHoveredID = 11;
        private const int NodeUnhoveredID = 12;
        private const int NodePopulatedID = 13;
        private const int NodePopulatingID = 14;
        private const int NodeEditingEnteredID = 15;
        private const int NodeEditingEnteringID = 16;
        private const int NodeEditingExitedID = 17;
        private const int NodeEditingExitingID = 18;
        /// <summary>
        /// Mapped in PostBackAction to AutoPostBackFlags.NodeEditingTextChanged; the paired
        /// changing event, ID 20, is not.
        /// </summary>
        private const int NodeEditingTextChangedID = 19;
        private const int NodeEditingTextChangingID = 20;
        /// <summary>
        /// Mapped in PostBackAction to AutoPostBackFlags.SelectionChanged, while SelectionChanging,
        /// ID 22, falls through to Off.
        /// </summary>
        private const int SelectionChangedID = 21;
        private const int SelectionChangingID = 22;
        private const int DragStartID = 23;
        private const int DragEnterID = 24;
        private const int DragMoveID = 25;
        private const int DragLeaveID = 26;
        private const int DragEndID = 27;
        private const int DragCancelID = 28;
        /// <summary>
        /// NodeDropping takes the lower ID, 29, and NodeDropped takes 30, although their properties
        /// appear in the reverse order further down.
        /// </summary>
        private const int NodeDroppingID = 29;
        /// <summary>
        /// Mapped in PostBackAction to AutoPostBackFlags.NodeDropped.
        /// </summary>
        private const int NodeDroppedID = 30;
        private const int ActivationChangedID = 31;
        private const int ActivationChangingID = 32;
        /// <summary>
        /// Mapped in PostBackAction to AutoPostBackFlags.CheckBoxSelectionChanged; this ID is 33
        /// even though its property sits next to the selection properties.
        /// </summary>
        private const int CheckBoxSelectionChangedID = 33;
        private const int NodeCheckingID = 34;
        private const int DataBindingID = 35;
        private const int DataBoundID = 36;
        private const int NodeRenderingID = 37;
        private const int NodeRenderedID = 38;
        private const int NodeCollectionRenderingID = 39;
        private const int NodeCollectionRenderedID = 40;
        private const int NodeAddingID = 41;
        /// <summary>
        /// Mapped in PostBackAction to AutoPostBackFlags.NodeAdded; NodeAdding, ID 41, is not.
        /// </summary>
        private const int NodeAddedID = 42;
        private const int NodeRemovingID = 43;
        /// <summary>
        /// The highest local ID, paired with the last name in _namesLocal at position 41. It is
        /// also the last of the nine IDs mapped in PostBackAction.
        /// </summary>
        private const int NodeRemovedID = 44;
        /// <summary>
        /// Equals the number of local IDs, 3 through 44, and the number of entries in _namesLocal.
        /// Adding an event means updating this count, a new ID constant and the names array
        /// together.
        /// </summary>
        private const int NumberOfPropertiesLocal = 42;
        /// <summary>
        /// Works out to the first local ID plus the local count, 3 + 42 = 45, which is one past the
        /// highest ID, 44. It is protected, so this total is the figure visible to derived types.
        /// </summary>
        protected const int NumberOfProperties = 45;

        #endregion

		#region private fields

        /// <summary>
        /// Set only by the observable constructor and never changed afterwards. It stays null after
        /// the default constructor, and while it is null PostBackAction returns Off for every ID.
        /// </summary>
        private WebDataTree _dataTree;
		#endregion

		#region constructors

		/// <summary>
		/// Default constructor. Should be used in design mode only.
		/// </summary>
		public DataTreeClientEvents() : base(null, false)
		{
			// Static field initialisers run before any instance constructor, so _namesLocal is
			// already filled when it is passed here. No owner is kept, so every postback lookup on
			// this instance falls back to Off.
			AddNames(_namesLocal);
		}

		/// <summary>
		/// Observable constructor.
		/// </summary>
		public DataTreeClientEvents(WebDataTree owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The base constructor has already received the owner and the tracking flag by this
			// point. The local names are registered before the owner is stored.
			AddNames(_namesLocal);
            // The typed reference lets PostBackAction read AutoPostBackFlags directly. If a null
            // owner is passed, this instance acts like the design-mode one for postbacks.
            _dataTree = owner;
			
		}

		#endregion

		#region names

		/// <summary>
		/// Position i holds the name for ID i + 3. For example, position 3 is NodeClick with ID 6,
		/// and position 41 is NodeRemoved with ID 44. Inserting a name out of ID order shifts every
		/// later pairing by one. The static modifier makes all instances share this one array, and
		/// the new modifier hides any inherited member with the same name.
		/// </summary>
		private static new string[] _namesLocal =   
			new string[]
            {
                "KeyDown",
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
                "NodeRemoved"
            };
		#endregion

        #region Properties

		#region KeyDown
        /// <summary>
        /// Client-side event that occurs when a key is pressed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_KeyDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string KeyDown
        {
            // Reads slot 3, the lowest local ID, whose name sits first in _namesLocal.
            get
            {
                return this.GetProperty( DataTreeClientEvents.KeyDownID );
            }
            set
            {
                // Stores the text under slot 3. The declared default is an empty string, so the
                // designer treats an empty value as unchanged. NotifyParentProperty lets the
                // designer report an edit here as a change to the parent property.
                this.SetProperty( DataTreeClientEvents.KeyDownID, value );
            }
        }
		#endregion KeyDown

		#region KeyPress
        /// <summary>
        /// Client-side event that occurs when after a key was pressed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_KeyPress")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string KeyPress
        {
            // Reads slot 4, paired with _namesLocal position 1.
            get
            {
                return this.GetProperty( DataTreeClientEvents.KeyPressID );
            }
            set
            {
                // Stores under slot 4. The slot is independent of the neighbouring key events, so
                // setting one leaves the others as they were.
                this.SetProperty( DataTreeClientEvents.KeyPressID, value );
            }
        }
		#endregion KeyPress

		#region KeyUp
        /// <summary>
        /// Client-side event that occurs after a key was pressed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_KeyUp")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string KeyUp
        {
            // Reads slot 5, paired with _namesLocal position 2, the last of the three key events.
            get
            {
                return this.GetProperty( DataTreeClientEvents.KeyUpID );
            }
            set
            {
                // Stores under slot 5. ID 5 is not tested in PostBackAction, so the text here has
                // no effect on the postback answer.
                this.SetProperty( DataTreeClientEvents.KeyUpID, value );
            }
        }
		#endregion KeyUp

		#region NodeClick
        /// <summary>
        /// Client-side event that occurs when a node is clicked.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeClick")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeClick
        {
            // Reads slot 6. The postback behaviour for this event comes separately from the tree's
            // AutoPostBackFlags.NodeClick in PostBackAction.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeClickID );
            }
            set
            {
                // Stores under slot 6. Changing this text leaves the owner's NodeClick postback
                // flag untouched, because the two are held in different places.
                this.SetProperty( DataTreeClientEvents.NodeClickID, value );
            }
        }
		#endregion NodeClick


        #region NodeCollapsed
        /// <summary>
        /// Client-side event that occurs after a node is collapsed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeCollapsed")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeCollapsed
        {
            // Reads slot 7, paired with _namesLocal position 4.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeCollapsedID );
            }
            set
            {
                // Stores under slot 7. Whether a postback follows is decided by the owner's
                // NodeCollapsed flag in PostBackAction, not by this value.
                this.SetProperty( DataTreeClientEvents.NodeCollapsedID, value );
            }
        }
        #endregion NodeCollapsed

        #region NodeCollapsing
        /// <summary>
        /// Client-side event that occurs before a node is collapsed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeCollapsing")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeCollapsing
        {
            // Reads slot 8, the collapsing counterpart of slot 7, paired with _namesLocal position
            // 5.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeCollapsingID );
            }
            set
            {
                // Stores under slot 8. PostBackAction has no test for ID 8, so this event yields
                // Off.
                this.SetProperty( DataTreeClientEvents.NodeCollapsingID, value );
            }
        }
        #endregion NodeCollapsing

        #region NodeExpanded
        /// <summary>
        /// Client-side event that occurs after a node is expanded.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeExpanded")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeExpanded
        {
            // Reads slot 9, paired with _namesLocal position 6.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeExpandedID );
            }
            set
            {
                // Stores under slot 9. The matching postback decision comes from the owner's
                // NodeExpanded flag.
                this.SetProperty( DataTreeClientEvents.NodeExpandedID, value );
            }
        }
        #endregion NodeExpanded

        #region NodeExpanding
        /// <summary>
        /// Client-side event that occurs before a node is expanded.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeExpanding")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeExpanding
        {
            // Reads slot 10, paired with _namesLocal position 7.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeExpandingID );
            }
            set
            {
                // Stores under slot 10. This ID is not mapped in PostBackAction, so its postback
                // answer is Off.
                this.SetProperty( DataTreeClientEvents.NodeExpandingID, value );
            }
        }
        #endregion NodeExpanding

        #region NodeHovered
        /// <summary>
        /// Client-side event that occurs when a node is hovered.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeHovered")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeHovered
        {
            // Reads slot 11, paired with _namesLocal position 8.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeHoveredID );
            }
            set
            {
                // Stores under slot 11. Neither hover ID, 11 or 12, has a postback mapping.
                this.SetProperty( DataTreeClientEvents.NodeHoveredID, value );
            }
        }
        #endregion NodeHovered

        #region NodeUnhovered
        /// <summary>
        /// Client-side event that occurs when a node is unhovered.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeUnhovered")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeUnhovered
        {
            // Reads slot 12, paired with _namesLocal position 9.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeUnhoveredID );
            }
            set
            {
                // Stores under slot 12. It is kept separate from slot 11, so the hover and unhover
                // settings can differ.
                this.SetProperty( DataTreeClientEvents.NodeUnhoveredID, value );
            }
        }
        #endregion NodeUnhovered

        #region NodePopulated
        /// <summary>
        /// Client-side event that occurs after a node is populated.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodePopulated")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodePopulated
        {
            // Reads slot 13, paired with _namesLocal position 10.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodePopulatedID );
            }
            set
            {
                // Stores under slot 13. The attributes name the node event argument type, the same
                // type used by the expand and collapse events.
                this.SetProperty( DataTreeClientEvents.NodePopulatedID, value );
            }
        }
        #endregion NodePopulated

        #region NodePopulating
        /// <summary>
        /// Client-side event that occurs before a node is populated.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodePopulating")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodePopulating
        {
            // Reads slot 14, the populating counterpart of slot 13.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodePopulatingID );
            }
            set
            {
                // Stores under slot 14. Neither populate ID has a postback mapping.
                this.SetProperty( DataTreeClientEvents.NodePopulatingID, value );
            }
        }
        #endregion NodePopulating

        #region NodeEditingEntered
        /// <summary>
        /// Client-side event that occurs when the node enters edit mode.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeEditingEntered")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.NodeEditingEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeEditingEntered
        {
            // Reads slot 15, the first of six editing IDs that run from 15 to 20.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeEditingEnteredID );
            }
            set
            {
                // Stores under slot 15. Its argument type is NodeEditingEventArgs, while the
                // entering event at slot 16 uses the cancellable variant.
                this.SetProperty( DataTreeClientEvents.NodeEditingEnteredID, value );
            }
        }
        #endregion NodeEditingEntered

        #region NodeEditingEntering
        /// <summary>
        /// Client-side event that occurs before the node enters edit mode.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeEditingEntering")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.CancelNodeEditingEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeEditingEntering
        {
            // Reads slot 16, paired with _namesLocal position 13.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeEditingEnteringID );
            }
            set
            {
                // Stores under slot 16. This is one of only two properties whose arguments are
                // declared as CancelNodeEditingEventArgs; NodeEditingExiting is the other.
                this.SetProperty( DataTreeClientEvents.NodeEditingEnteringID, value );
            }
        }
        #endregion NodeEditingEntering

        #region NodeEditingExited
        /// <summary>
        /// Client-side event that occurs when after the node has exited edit mode.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeEditingExited")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.NodeEditingEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeEditingExited
        {
            // Reads slot 17, paired with _namesLocal position 14.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeEditingExitedID );
            }
            set
            {
                // Stores under slot 17. Its argument type matches NodeEditingEntered, not the
                // cancellable exiting event.
                this.SetProperty( DataTreeClientEvents.NodeEditingExitedID, value );
            }
        }
        #endregion NodeEditingExited

        #region NodeEditingExiting
        /// <summary>
        /// Client-side event that occurs before the node has exited edit mode.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeEditingExiting")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.CancelNodeEditingEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeEditingExiting
        {
            // Reads slot 18, paired with _namesLocal position 15.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeEditingExitingID );
            }
            set
            {
                // Stores under slot 18. This ID is not mapped in PostBackAction, so it yields Off.
                this.SetProperty( DataTreeClientEvents.NodeEditingExitingID, value );
            }
        }
        #endregion NodeEditingExiting

        #region NodeEditingTextChanged
        /// <summary>
        /// Client-side event that occurs after the text of the node type textbox has changed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeEditingTextChanged")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.TextChangeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeEditingTextChanged
        {
            // Reads slot 19, the only editing ID with a postback mapping.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeEditingTextChangedID );
            }
            set
            {
                // Stores under slot 19. The matching postback decision comes from the owner's
                // NodeEditingTextChanged flag.
                this.SetProperty( DataTreeClientEvents.NodeEditingTextChangedID, value );
            }
        }
        #endregion NodeEditingTextChanged

        #region NodeEditingTextChanging
        /// <summary>
        /// Client-side event that occurs before the text of the node type textbox has changed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeEditingTextChanging")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.TextChangeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeEditingTextChanging
        {
            // Reads slot 20, paired with _namesLocal position 17.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeEditingTextChangingID );
            }
            set
            {
                // Stores under slot 20. It shares the TextChangeEventArgs type with slot 19 but
                // has no postback mapping.
                this.SetProperty( DataTreeClientEvents.NodeEditingTextChangingID, value );
            }
        }
        #endregion NodeEditingTextChanging

        #region SelectionChanged
        /// <summary>
        /// Client event that occurs after the selection has changed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_SelectionChanged")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeSelectionEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string SelectionChanged
        {
            // Reads slot 21. PostBackAction matches this same ID to the owner's SelectionChanged
            // flag.
            get
            {
                return this.GetProperty( DataTreeClientEvents.SelectionChangedID );
            }
            set
            {
                // Stores under slot 21. Its argument type, DataTreeSelectionEventArgs, is shared
                // only with slot 22.
                this.SetProperty( DataTreeClientEvents.SelectionChangedID, value );
            }
        }
        #endregion SelectionChanged

        #region SelectionChanging
        /// <summary>
        /// Client event that occurs before the selection has changed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_SelectionChanging")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeSelectionEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string SelectionChanging
        {
            // Reads slot 22, paired with _namesLocal position 19.
            get
            {
                return this.GetProperty( DataTreeClientEvents.SelectionChangingID );
            }
            set
            {
                // Stores under slot 22. In PostBackAction this ID falls through every test and
                // returns Off.
                this.SetProperty( DataTreeClientEvents.SelectionChangingID, value );
            }
        }
        #endregion SelectionChanging

        #region CheckBoxSelectionChanged
        /// <summary>
        /// Client-side event that occurs after the check box selection changes.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string CheckBoxSelectionChanged
        {
            // Reads slot 33. It is declared here in the file although its ID lies between the
            // activation and checking IDs; placement in the file has no effect because the slot is
            // chosen by ID.
            get
            {
                return this.GetProperty( DataTreeClientEvents.CheckBoxSelectionChangedID );
            }
            set
            {
                // Stores under slot 33. The matching postback decision comes from the owner's
                // CheckBoxSelectionChanged flag.
                this.SetProperty( DataTreeClientEvents.CheckBoxSelectionChangedID, value );
            }
        }
        #endregion CheckBoxSelectionChanged

        #region NodeChecking
        /// <summary>
        /// Client-side event that occurs before the check box has been changed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeChecking")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof( System.Drawing.Design.UITypeEditor ) )]
        public string NodeChecking
        {
            // Reads slot 34, paired with _namesLocal position 31.
            get
            {
                return this.GetProperty( DataTreeClientEvents.NodeCheckingID );
            }
            set
            {
                // Stores under slot 34. Its arguments are declared as the plain node type, not the
                // check box selection type, and it has no postback mapping.
                this.SetProperty( DataTreeClientEvents.NodeCheckingID, value );
            }
        }
        #endregion NodeChecking


        #region DragStart
        /// <summary>
        /// Client-side event that occurs when a node is dragged.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DragStart")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeDragMoveEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string DragStart
        {
            // Reads slot 23, the first of six drag IDs that run from 23 to 28.
            get
            {
                return this.GetProperty(DataTreeClientEvents.DragStartID);
            }
            set
            {
                // Stores under slot 23. DragStart and DragMove are the only two properties
                // declared with DataTreeDragMoveEventArgs.
                this.SetProperty(DataTreeClientEvents.DragStartID, value);
            }
        }
        #endregion DragStart

        #region DragMove
        /// <summary>
        /// Client-side event that occurs when a node is "dragged over" a certain area.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DragOver")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeDragMoveEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string DragMove
        {
            // Reads slot 25. The property is declared before DragEnter even though its ID is
            // higher.
            get
            {
                return this.GetProperty(DataTreeClientEvents.DragMoveID);
            }
            set
            {
                // Stores under slot 25. No drag ID has a postback mapping, so this one yields Off.
                this.SetProperty(DataTreeClientEvents.DragMoveID, value);
            }
        }
        #endregion DragMove

        #region DragEnter
        /// <summary>
        /// Client-side event that occurs when the drag process started.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DragEnter")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string DragEnter
        {
            // Reads slot 24, paired with _namesLocal position 21.
            get
            {
                return this.GetProperty(DataTreeClientEvents.DragEnterID);
            }
            set
            {
                // Stores under slot 24. From here on, the drag and drop properties use
                // DataTreeDragDropEventArgs.
                this.SetProperty(DataTreeClientEvents.DragEnterID, value);
            }
        }
        #endregion DragEnter

        #region DragLeave
        /// <summary>
        /// Client-side event that occurs when the drag process left the valid drop target.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DragLeave")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string DragLeave
        {
            // Reads slot 26, paired with _namesLocal position 23.
            get
            {
                return this.GetProperty(DataTreeClientEvents.DragLeaveID);
            }
            set
            {
                // Stores under slot 26. It is kept separate from the enter slot, 24, so the two
                // can carry different text.
                this.SetProperty(DataTreeClientEvents.DragLeaveID, value);
            }
        }
        #endregion DragLeave

        #region DragEnd
        /// <summary>
        /// Client-side event that occurs when the drag process ended.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DragEnd")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string DragEnd
        {
            // Reads slot 27, paired with _namesLocal position 24.
            get
            {
                return this.GetProperty(DataTreeClientEvents.DragEndID);
            }
            set
            {
                // Stores under slot 27. This ID is not mapped in PostBackAction.
                this.SetProperty(DataTreeClientEvents.DragEndID, value);
            }
        }
        #endregion DragEnd

        #region DragCancel
        /// <summary>
        /// Client-side event that occurs when the drag process was cancelled.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DragCancel")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string DragCancel
        {
            // Reads slot 28, the last drag ID, paired with _namesLocal position 25.
            get
            {
                return this.GetProperty(DataTreeClientEvents.DragCancelID);
            }
            set
            {
                // Stores under slot 28. The slot is independent of slot 27, so the end and cancel
                // events each hold their own text.
                this.SetProperty(DataTreeClientEvents.DragCancelID, value);
            }
        }
        #endregion DragCancel

        #region NodeDropped
        /// <summary>
        /// Client-side event that occurs when the node is dropped.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DragDroped")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeDropped
        {
            // Reads slot 30, which is declared before NodeDropping even though that event has the
            // lower ID, 29.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeDroppedID);
            }
            set
            {
                // Stores under slot 30. The matching postback decision comes from the owner's
                // NodeDropped flag.
                this.SetProperty(DataTreeClientEvents.NodeDroppedID, value);
            }
        }
        #endregion NodeDropped

        #region NodeDropping
        /// <summary>
        /// Client-side event that occurs before node is dropped.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DragDroping")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeDropping
        {
            // Reads slot 29, paired with _namesLocal position 26.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeDroppingID);
            }
            set
            {
                // Stores under slot 29. This ID is not mapped in PostBackAction, unlike slot 30.
                this.SetProperty(DataTreeClientEvents.NodeDroppingID, value);
            }
        }
        #endregion NodeDropping
        #region ActivationChanged
        /// <summary>
        /// Client event that occurs after the active state has changed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_ActivationChanged")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeActivationEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string ActivationChanged
        {
            // Reads slot 31, paired with _namesLocal position 28.
            get
            {
                return this.GetProperty(DataTreeClientEvents.ActivationChangedID);
            }
            set
            {
                // Stores under slot 31. Neither activation ID, 31 or 32, has a postback mapping,
                // so both yield Off.
                this.SetProperty(DataTreeClientEvents.ActivationChangedID, value);
            }
        }
        #endregion ActivationChanged

        #region ActivationChanging
        /// <summary>
        /// Client event that occurs before the active state is changed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_ActivationChanging")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeActivationEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string ActivationChanging
        {
            // Reads slot 32, paired with _namesLocal position 29.
            get
            {
                return this.GetProperty(DataTreeClientEvents.ActivationChangingID);
            }
            set
            {
                // Stores under slot 32. It shares DataTreeActivationEventArgs with slot 31.
                this.SetProperty(DataTreeClientEvents.ActivationChangingID, value);
            }
        }
        #endregion ActivationChanging

        #region DataBinding
        /// <summary>
        /// Client-side event that occurs when data source is about to bind the WebTree.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DataBinding")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeRangeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string DataBinding
        {
            // Reads slot 35, paired with _namesLocal position 32.
            get
            {
                return this.GetProperty(DataTreeClientEvents.DataBindingID);
            }
            set
            {
                // Stores under slot 35. Its argument type is the node range type, the same one
                // used by the collection rendering events.
                this.SetProperty(DataTreeClientEvents.DataBindingID, value);
            }
        }
        #endregion DataBinding


        #region DataBound
        /// <summary>
        /// Client-side event that occurs after the data source has bound the tree.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_DataBound")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeRangeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string DataBound
        {
            // Reads slot 36, paired with _namesLocal position 33.
            get
            {
                return this.GetProperty(DataTreeClientEvents.DataBoundID);
            }
            set
            {
                // Stores under slot 36. This ID has no postback mapping.
                this.SetProperty(DataTreeClientEvents.DataBoundID, value);
            }
        }
        #endregion DataBound

        #region NodeRendering
        /// <summary>
        /// Client-side event that occurs before the node is rendered.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeRendering")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeRendering
        {
            // Reads slot 37, paired with _namesLocal position 34.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeRenderingID);
            }
            set
            {
                // Stores under slot 37. It is declared with single node arguments, unlike the
                // collection rendering events at 39 and 40.
                this.SetProperty(DataTreeClientEvents.NodeRenderingID, value);
            }
        }
        #endregion NodeRendering


        #region NodeRendered
        /// <summary>
        /// Client-side event that occurs after the node has been rendered.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeRendered")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeRendered
        {
            // Reads slot 38, paired with _namesLocal position 35.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeRenderedID);
            }
            set
            {
                // Stores under slot 38. No rendering ID, from 37 to 40, is mapped in
                // PostBackAction.
                this.SetProperty(DataTreeClientEvents.NodeRenderedID, value);
            }
        }
        #endregion NodeRendered


        #region NodeCollectionRendering
        /// <summary>
        /// Client-side event that occurs before node collection is rendered.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeCollectionRendering")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeRangeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeCollectionRendering
        {
            // Reads slot 39, paired with _namesLocal position 36.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeCollectionRenderingID);
            }
            set
            {
                // Stores under slot 39. It shares DataTreeNodeRangeEventArgs with the data binding
                // events.
                this.SetProperty(DataTreeClientEvents.NodeCollectionRenderingID, value);
            }
        }
        #endregion NodeCollectionRendering


        #region NodeCollectionRendered
        /// <summary>
        /// Client-side event that occurs after a node collection has been rendered.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeCollectionRendered")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeRangeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeCollectionRendered
        {
            // Reads slot 40, paired with _namesLocal position 37.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeCollectionRenderedID);
            }
            set
            {
                // Stores under slot 40. It is kept separate from slot 39, so the before and after
                // collection events can differ.
                this.SetProperty(DataTreeClientEvents.NodeCollectionRenderedID, value);
            }
        }
        #endregion NodeCollectionRendered

        #region NodeAdding
        /// <summary>
        /// Client-side event that occurs before the node is added.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeAdding")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeAdding
        {
            // Reads slot 41, paired with _namesLocal position 38.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeAddingID);
            }
            set
            {
                // Stores under slot 41. This ID is not mapped in PostBackAction, so it yields Off.
                this.SetProperty(DataTreeClientEvents.NodeAddingID, value);
            }
        }
        #endregion NodeAdding

        #region NodeAdded
        /// <summary>
        /// Client-side event that occurs after a node is added.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeAdded")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeAdded
        {
            // Reads slot 42, paired with _namesLocal position 39.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeAddedID);
            }
            set
            {
                // Stores under slot 42. The matching postback decision comes from the owner's
                // NodeAdded flag.
                this.SetProperty(DataTreeClientEvents.NodeAddedID, value);
            }
        }
        #endregion NodeAdded

        #region NodeRemoving
        /// <summary>
        /// Client event that occurs before the node is removed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeRemoving")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeRemoving
        {
            // Reads slot 43, paired with _namesLocal position 40.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeRemovingID);
            }
            set
            {
                // Stores under slot 43. Unlike NodeRemoved, this ID has no postback mapping.
                this.SetProperty(DataTreeClientEvents.NodeRemovingID, value);
            }
        }
        #endregion NodeRemoving

        #region NodeRemoved
        /// <summary>
        /// Client-side event that occurs after a node is removed.
        /// </summary>		    
        [LocalizedDescription("LD_DT_CE_NodeRemoved")]
        [DefaultValue("")]        
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree",
                                                 "eventArgs","Infragistics.Web.UI.DataTreeNodeEventArgs" })]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(System.Drawing.Design.UITypeEditor))]
        public string NodeRemoved
        {
            // Reads slot 44, the highest local ID, whose name is the last entry of _namesLocal.
            get
            {
                return this.GetProperty(DataTreeClientEvents.NodeRemovedID);
            }
            set
            {
                // Stores under slot 44. The matching postback decision comes from the owner's
                // NodeRemoved flag.
                this.SetProperty(DataTreeClientEvents.NodeRemovedID, value);
            }
        }
        #endregion NodeRemoved
		#endregion properties

        /// <summary>
        /// Treats the incoming index as one of the ID constants above. It returns the owner's
        /// AutoPostBackFlags entry for nine of them and Off for the rest.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            // With no owner, either from the design-mode constructor or because a null owner was
            // passed, there are no flags to read, so control goes straight to Off.
            if ( _dataTree != null )
            {
                // The IDs are distinct, so the order of these tests does not change the result.
                // For example, ID 21 matches SelectionChanged and returns that flag, while ID 22
                // passes every test and ends at Off. The flags are read from the tree on each
                // call, so later changes to the owner's AutoPostBackFlags are seen here.
                if ( indexOfClientEventName == NodeClickID )
                    return _dataTree.AutoPostBackFlags.NodeClick;
                else if ( indexOfClientEventName == NodeEditingTextChangedID )
                    return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;
                else if ( indexOfClientEventName == SelectionChangedID )
                    return _dataTree.AutoPostBackFlags.SelectionChanged;
                else if ( indexOfClientEventName == CheckBoxSelectionChangedID )
                    return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
                else if ( indexOfClientEventName == NodeExpandedID )
                    return _dataTree.AutoPostBackFlags.NodeExpanded;
                else if ( indexOfClientEventName == NodeCollapsedID )
                    return _dataTree.AutoPostBackFlags.NodeCollapsed;
                else if ( indexOfClientEventName == NodeAddedID )
                    return _dataTree.AutoPostBackFlags.NodeAdded;
                else if ( indexOfClientEventName == NodeRemovedID )
                    return _dataTree.AutoPostBackFlags.NodeRemoved;
                else if ( indexOfClientEventName == NodeDroppedID )
                    return _dataTree.AutoPostBackFlags.NodeDropped;
            }
            // Reached whenever there is no owner, for the 33 local IDs without a mapping, and for
            // any value outside 3 to 44.
            return AutoPostBackFlag.Off;
        }
	}
}
