/*
 * Stores, for a tree control, the name of the client-side JavaScript function that handles each of
 * 42 events, and decides which of those events ask the server for a postback. Both constructors
 * hand the static _namesLocal list to the base's AddNames, and every event property reads or
 * writes its value through GetProperty or SetProperty, keyed by a fixed integer ID constant. The
 * framework calls PostBackAction with an event index. That method maps nine of the IDs to flags on
 * the owning tree's AutoPostBackFlags and returns AutoPostBackFlag.Off for everything else. The
 * owner reference it relies on is set only by the two-argument constructor, and the name list and
 * ID constants must stay in step: each ID equals its name's position in _namesLocal plus 3.
 */
using System;
using System.ComponentModel;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.NavigationControls;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Represents the class that contains client-side events for the control.
	/// </summary>
	public class DataTreeClientEvents : ClientEventsBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DataTreeClientEvents"/> class.
		/// </summary>
		public DataTreeClientEvents()
			: base (null, false)
		{
			// Passes a null owner and no view-state tracking to the base, then registers the 42
			// names. Because _dataTree is never assigned on this path, every PostBackAction call
			// on an instance built this way falls through to AutoPostBackFlag.Off.
			this.AddNames( _namesLocal );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataTreeClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The tree that owns these client events.</param>
		/// <param name="trackViewState">A value indicating whether view state is tracked.</param>
		public DataTreeClientEvents( WebDataTree owner, bool trackViewState )
			: base( owner, trackViewState ) 
		{
			// Registers the same name list as the parameterless constructor, so both forms expose
			// identical event slots. The owner handed to the base is also kept in _dataTree on the
			// next line.
			this.AddNames( _namesLocal );
			// Keeping the owner typed as WebDataTree lets PostBackAction read AutoPostBackFlags
			// directly. Passing null here gives the same Off-only postback behaviour as the
			// parameterless constructor.
			this._dataTree = owner;
		}
		#endregion // Constructors

		#region Base Overrides															

		#region PostBackAction

		/// <summary>
		/// Event names in slot order. The entry at position p pairs with the ID constant whose
		/// value is p + 3, so KeyDown at position 0 matches KeyDownID 3 and NodeRemoved at position
		/// 41 matches NodeRemovedID 44. Inserting, removing or reordering an entry without
		/// renumbering the constants below would leave properties reading and writing another
		/// event's slot. The array is static, and every instance passes this same one to AddNames.
		/// </summary>
		private static string[] _namesLocal = new string[]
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
			"NodeEditingEntering" , 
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

		/// <summary>
		/// IDs start at 3 rather than 0 and rise by one per name, ending at 44. Each property
		/// passes its own constant to GetProperty and SetProperty, and PostBackAction compares its
		/// incoming index against nine of them.
		/// </summary>
		private const int KeyDownID = 3;
		private const int KeyPressID = 4;
		private const int KeyUpID = 5;
		private const int NodeClickID = 6;
		/// <summary>
		/// NodeCollapsed (7) comes before NodeCollapsing (8) here, but later pairs such as
		/// NodeDropping 29 and NodeDropped 30, or NodeAdding 41 and NodeAdded 42, put the -ing form
		/// first. Read the value from the array order, not from the naming.
		/// </summary>
		private const int NodeCollapsedID = 7;
		private const int NodeCollapsingID = 8;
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
		private const int NodeEditingTextChangedID = 19;
		private const int NodeEditingTextChangingID = 20;
		private const int SelectionChangedID = 21;
		private const int SelectionChangingID = 22;
		private const int DragStartID = 23;
		private const int DragEnterID = 24;
		private const int DragMoveID = 25;
		private const int DragLeaveID = 26;
		private const int DragEndID = 27;
		private const int DragCancelID = 28;
		private const int NodeDroppingID = 29;
		private const int NodeDroppedID = 30;
		private const int ActivationChangedID = 31;
		private const int ActivationChangingID = 32;
		private const int CheckBoxSelectionChangedID = 33;
		private const int NodeCheckingID = 34;
		private const int DataBindingID = 35;
		private const int DataBoundID = 36;
		private const int NodeRenderingID = 37;
		private const int NodeRenderedID = 38;
		private const int NodeCollectionRenderingID = 39;
		private const int NodeCollectionRenderedID = 40;
		private const int NodeAddingID = 41;
		private const int NodeAddedID = 42;
		private const int NodeRemovingID = 43;
		private const int NodeRemovedID = 44;
		/// <summary>
		/// Equals the number of entries in _namesLocal and the span of IDs 3 through 44 (44 − 3 + 1
		/// = 42). Adding 3 gives the 45 declared next as NumberOfProperties, one past the highest
		/// ID.
		/// </summary>
		private const int NumberOfPropertiesLocal = 42;
		/// <summary>
		/// Returns the number of properties being tracked by the
		/// <see cref="Infragistics.Web.UI.ClientEventsBase"></see> object.
		/// </summary>
		protected new const int NumberOfProperties = 45;

		/// <summary>
		/// Assigned only by the two-argument constructor and null otherwise. PostBackAction tests
		/// for that null before touching AutoPostBackFlags.
		/// </summary>
		private WebDataTree _dataTree;

		/// <summary>
		/// Returns a value indicating if a postback should occur.
		/// </summary>
		/// <param name="indexOfClientEventName">The index of the client event as passed by the framework.</param>
		/// <returns>A value indicating if a postback should occur.</returns>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Without an owner there are no flags to consult, so every index, including the nine
			// mapped below, yields Off.
			if ( this._dataTree != null )
			{
				// Each check compares the index against one ID constant and returns the owner's
				// matching flag as it stands. For example, index 6 returns
				// AutoPostBackFlags.NodeClick, while index 8 (NodeCollapsing) matches no branch
				// and reaches the final return.
				if ( indexOfClientEventName == NodeClickID )
					return _dataTree.AutoPostBackFlags.NodeClick;
				// Only the text-changed event (19) is mapped among the editing events.
				// TextChanging at 20 and the enter and exit events at 15 through 18 fall through
				// to Off.
				if ( indexOfClientEventName == NodeEditingTextChangedID )
					return _dataTree.AutoPostBackFlags.NodeEditingTextChanged;
				// SelectionChanged is 21. SelectionChanging at 22 has no branch.
				if ( indexOfClientEventName == SelectionChangedID )
					return _dataTree.AutoPostBackFlags.SelectionChanged;
				// CheckBoxSelectionChanged is 33. NodeChecking at 34 has no branch, so this method
				// never asks for a postback on it.
				if ( indexOfClientEventName == CheckBoxSelectionChangedID )
					return _dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
				// The expanded and collapsed checks test 9 and 7. The expanding and collapsing IDs
				// 10 and 8 are not mapped.
				if ( indexOfClientEventName == NodeExpandedID )
					return _dataTree.AutoPostBackFlags.NodeExpanded;
				if ( indexOfClientEventName == NodeCollapsedID )
					return _dataTree.AutoPostBackFlags.NodeCollapsed;
				// NodeAdded 42 and NodeRemoved 44 are mapped here; NodeAdding 41 and NodeRemoving
				// 43 are not.
				if ( indexOfClientEventName == NodeAddedID )
					return _dataTree.AutoPostBackFlags.NodeAdded;
				if ( indexOfClientEventName == NodeRemovedID )
					return _dataTree.AutoPostBackFlags.NodeRemoved;
				// NodeDropped is 30. NodeDropping 29 and every drag event from 23 to 28 fall
				// through.
				if ( indexOfClientEventName == NodeDroppedID )
					return _dataTree.AutoPostBackFlags.NodeDropped;
			}
			
			// Reached for a null owner, for the 33 registered IDs without a branch above, and for
			// any index outside 3 to 44. Giving another event a postback needs a new comparison
			// here and a corresponding property on the owner's AutoPostBackFlags.
			return AutoPostBackFlag.Off;
		}

		#endregion // PostBackAction

		#endregion //Base Overrides	
	
		#region Public Methods

		#region Client Events
		#region Common

				#region KeyDown
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription( "LD_DT_CE_KeyDown" ) ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string KeyDown
		{
			// Reads the handler name held under ID 3, the first name passed to AddNames. The
			// attribute declares a handler taking the tree as sender and a DataTreeNodeEventArgs.
			// PostBackAction has no branch for this ID.
			get
			{
				return this.GetProperty( KeyDownID );
			}
			// Stores the function name under the same ID the getter reads. Getter and setter must
			// keep using one constant, or a value written here would never be read back.
			set
			{
				this.SetProperty( KeyDownID, value );
			}
		}
				#endregion // KeyDown

				#region KeyPress
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_KeyPress") ] 
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string KeyPress
		{
			// ID 4 sits between KeyDown and KeyUp in both the name list and the constants. It has
			// no postback mapping.
			get
			{
				return this.GetProperty( KeyPressID );
			}
			set
			{
				this.SetProperty( KeyPressID, value );
			}
		}
				#endregion // KeyPress

				#region KeyUp
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_KeyUp") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string KeyUp
		{
			// ID 5 closes the three keyboard events, which all declare the same node event-args
			// type in ClientSideEventArguments.
			get
			{
				return this.GetProperty( KeyUpID );
			}
			set
			{
				this.SetProperty( KeyUpID, value );
			}
		}
				#endregion // KeyUp

				#region NodeClick
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeClick") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeClick
		{
			// ID 6 is the first one PostBackAction maps. With an owner present, a call with index
			// 6 returns the owner's AutoPostBackFlags.NodeClick instead of Off.
			get
			{
				return this.GetProperty( NodeClickID );
			}
			// Setting a handler name does not affect the postback decision. PostBackAction
			// consults only the owner's flags and never reads these stored values.
			set
			{
				this.SetProperty( NodeClickID, value );
			}
		}
				#endregion // NodeClick

				#region NodeCollapsed
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeCollapsed") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeCollapsed
		{
			// ID 7, which PostBackAction maps to AutoPostBackFlags.NodeCollapsed.
			get
			{
				return this.GetProperty( NodeCollapsedID );
			}
			set
			{
				this.SetProperty( NodeCollapsedID, value );
			}
		}
				#endregion // NodeCollapsed

				#region NodeCollapsing
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeCollapsing") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeCollapsing
		{
			// ID 8. Unlike NodeCollapsed at 7, this ID has no postback branch.
			get
			{
				return this.GetProperty( NodeCollapsingID );
			}
			set
			{
				this.SetProperty( NodeCollapsingID, value );
			}
		}
				#endregion // NodeCollapsing

				#region NodeExpanded
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeExpanded") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeExpanded
		{
			// ID 9, which PostBackAction maps to the owner's NodeExpanded flag.
			get
			{
				return this.GetProperty( NodeExpandedID );
			}
			set
			{
				this.SetProperty( NodeExpandedID, value );
			}
		}
				#endregion // NodeExpanded

				#region NodeExpanding
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeExpanding") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeExpanding
		{
			// ID 10. Like NodeCollapsing, it is left out of the postback mapping.
			get
			{
				return this.GetProperty( NodeExpandingID );
			}
			set
			{
				this.SetProperty( NodeExpandingID, value );
			}
		}
				#endregion // NodeExpanding

				#region NodeHovered
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeHovered") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeHovered
		{
			// ID 11. Hover and unhover (12) are both absent from PostBackAction, so neither can
			// request a postback through it.
			get
			{
				return this.GetProperty( NodeHoveredID );
			}
			set
			{
				this.SetProperty( NodeHoveredID, value );
			}
		}
				#endregion // NodeHovered

				#region NodeUnhovered
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeUnhovered") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeUnhovered
		{
			// ID 12, directly after NodeHovered in both the name list and the constants.
			get
			{
				return this.GetProperty( NodeUnhoveredID );
			}
			set
			{
				this.SetProperty( NodeUnhoveredID, value );
			}
		}
				#endregion // NodeUnhovered

				#region NodePopulated
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodePopulated") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodePopulated
		{
			// ID 13. The populate events occupy 13 and 14, and neither is mapped for postback.
			get
			{
				return this.GetProperty( NodePopulatedID );
			}
			set
			{
				this.SetProperty( NodePopulatedID, value );
			}
		}
				#endregion // NodePopulated

				#region NodePopulating
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodePopulating") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodePopulating
		{
			// ID 14, the last of the events grouped under Common here.
			get
			{
				return this.GetProperty( NodePopulatingID );
			}
			set
			{
				this.SetProperty( NodePopulatingID, value );
			}
		}
				#endregion // NodePopulating
		#endregion // Common

		#region Editing

				#region NodeEditingTextChanged
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeEditingTextChanged") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeEditingTextChanged
		{
			// ID 19. Properties in this section are not declared in ID order (15 through 18 follow
			// below), so the constant, not the position in the file, decides the slot. This is the
			// one editing event PostBackAction maps, to the NodeEditingTextChanged flag, and its
			// handler is declared with TextChangeEventArgs.
			get
			{
				return this.GetProperty( NodeEditingTextChangedID );
			}
			set
			{
				this.SetProperty( NodeEditingTextChangedID, value );
			}
		}
				#endregion // NodeEditingTextChanged

				#region NodeEditingTextChanging
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeEditingTextChanging") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeEditingTextChanging
		{
			// ID 20. It shares the TextChangeEventArgs type with 19 but has no postback branch.
			get
			{
				return this.GetProperty( NodeEditingTextChangingID );
			}
			set
			{
				this.SetProperty( NodeEditingTextChangingID, value );
			}
		}
				#endregion // NodeEditingTextChanging

				#region NodeEditingEntered
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeEditingEntered") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeEditingEntered
		{
			// ID 15, declared with NodeEditingEventArgs. The Entering and Exiting events at 16 and
			// 18 declare CancelNodeEditingEventArgs instead.
			get
			{
				return this.GetProperty( NodeEditingEnteredID );
			}
			set
			{
				this.SetProperty( NodeEditingEnteredID, value );
			}
		}
				#endregion // NodeEditingEntered

				#region NodeEditingEntering
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeEditingEntering") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeEditingEntering
		{
			// ID 16, declared with CancelNodeEditingEventArgs and not mapped for postback.
			get
			{
				return this.GetProperty( NodeEditingEnteringID );
			}
			set
			{
				this.SetProperty( NodeEditingEnteringID, value );
			}
		}
				#endregion // NodeEditingEntering

				#region NodeEditingExited
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeEditingExited") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]		
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeEditingExited
		{
			// ID 17, with the same NodeEditingEventArgs type as NodeEditingEntered.
			get
			{
				return this.GetProperty( NodeEditingExitedID );
			}
			set
			{
				this.SetProperty( NodeEditingExitedID, value );
			}
		}
				#endregion // NodeEditingExited

				#region NodeEditingExiting
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeEditingExiting") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]		
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeEditingExiting
		{
			// ID 18, the last editing ID before the selection events begin at 21.
			get
			{
				return this.GetProperty( NodeEditingExitingID );
			}
			set
			{
				this.SetProperty( NodeEditingExitingID, value );
			}
		}
				#endregion // NodeEditingExiting

		#endregion // Editing

		#region Selection

				#region SelectionChanged
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_SelectionChanged") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string SelectionChanged
		{
			// ID 21, which PostBackAction maps to the SelectionChanged flag. Both selection events
			// declare DataTreeSelectionEventArgs.
			get
			{
				return this.GetProperty( SelectionChangedID );
			}
			set
			{
				this.SetProperty( SelectionChangedID, value );
			}
		}
				#endregion // SelectionChanged

				#region SelectionChanging
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_SelectionChanging") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string SelectionChanging
		{
			// ID 22, the partner of 21, with no postback branch.
			get
			{
				return this.GetProperty( SelectionChangingID );
			}
			set
			{
				this.SetProperty( SelectionChangingID, value );
			}
		}
				#endregion // SelectionChanging

		#endregion // Selection

		#region CheckBox

				#region CheckBoxSelectionChanged
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string CheckBoxSelectionChanged
		{
			// ID 33, which PostBackAction maps to the CheckBoxSelectionChanged flag. Its handler
			// is declared with DataTreeCheckBoxSelectionEventArgs.
			get
			{
				return this.GetProperty( CheckBoxSelectionChangedID );
			}
			set
			{
				this.SetProperty( CheckBoxSelectionChangedID, value );
			}
		}
				#endregion // CheckBoxSelectionChanged

				#region NodeChecking
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeChecking") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeChecking
		{
			// ID 34. It declares the plain node event args rather than the check-box selection
			// args used by ID 33.
			get
			{
				return this.GetProperty( NodeCheckingID );
			}
			set
			{
				this.SetProperty( NodeCheckingID, value );
			}
		}
				#endregion // NodeChecking

		#endregion // CheckBox

		#region DragDrop

				#region DragStart
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DragStart") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string DragStart
		{
			// ID 23, the first drag ID. DragStart and DragMove declare DataTreeDragMoveEventArgs,
			// while the other drag events declare DataTreeDragDropEventArgs.
			get
			{
				return this.GetProperty( DragStartID );
			}
			set
			{
				this.SetProperty( DragStartID, value );
			}
		}
				#endregion // DragStart

				#region DragMove
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DragOver") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string DragMove
		{
			// ID 25, although this property appears before DragEnter, which holds 24. Only the
			// constant ties a property to its slot.
			get
			{
				return this.GetProperty( DragMoveID );
			}
			set
			{
				this.SetProperty( DragMoveID, value );
			}
		}
				#endregion // DragMove

				#region DragEnter
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DragEnter") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string DragEnter
		{
			// ID 24, declared with DataTreeDragDropEventArgs like the remaining drag events.
			get
			{
				return this.GetProperty( DragEnterID );
			}
			set
			{
				this.SetProperty( DragEnterID, value );
			}
		}
				#endregion // DragEnter

				#region DragLeave
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DragLeave") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string DragLeave
		{
			// ID 26. None of the drag IDs 23 through 28 has a postback branch.
			get
			{
				return this.GetProperty( DragLeaveID );
			}
			set
			{
				this.SetProperty( DragLeaveID, value );
			}
		}
				#endregion // DragLeave

				#region DragEnd
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DragEnd") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string DragEnd
		{
			// ID 27, between DragLeave at 26 and DragCancel at 28.
			get
			{
				return this.GetProperty( DragEndID );
			}
			set
			{
				this.SetProperty( DragEndID, value );
			}
		}
				#endregion // DragEnd

				#region DragCancel
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DragCancel") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string DragCancel
		{
			// ID 28, the last drag ID before the drop pair at 29 and 30.
			get
			{
				return this.GetProperty( DragCancelID );
			}
			set
			{
				this.SetProperty( DragCancelID, value );
			}
		}
				#endregion // DragCancel

				#region NodeDropped
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DragDroped") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeDropped
		{
			// ID 30, the only drag-and-drop event PostBackAction maps, to the owner's NodeDropped
			// flag.
			get
			{
				return this.GetProperty( NodeDroppedID );
			}
			set
			{
				this.SetProperty( NodeDroppedID, value );
			}
		}
				#endregion // NodeDropped

				#region NodeDropping
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DragDroping") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeDropping
		{
			// ID 29. Here the -ing event takes the lower number of its pair, the reverse of the
			// collapse and expand pairs.
			get
			{
				return this.GetProperty( NodeDroppingID );
			}
			set
			{
				this.SetProperty( NodeDroppingID, value );
			}
		}
				#endregion // NodeDropping

		#endregion // DragDrop
		
		#region Activation

				#region ActivationChanged
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_ActivationChanged") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActivationChanged
		{
			// ID 31, declared with DataTreeActivationEventArgs and not mapped for postback.
			get
			{
				return this.GetProperty( ActivationChangedID );
			}
			set
			{
				this.SetProperty( ActivationChangedID, value );
			}
		}
				#endregion // ActivationChanged

				#region ActivationChanging
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_ActivationChanging") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ActivationChanging
		{
			// ID 32, sharing the activation args type with 31.
			get
			{
				return this.GetProperty( ActivationChangingID );
			}
			set
			{
				this.SetProperty( ActivationChangingID, value );
			}
		}
				#endregion // ActivationChanging

		#endregion // Activation

		#region Data Binding

				#region DataBinding
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DataBinding") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string DataBinding
		{
			// ID 35, declared with DataTreeNodeRangeEventArgs. That type is shared with DataBound
			// and the two node-collection rendering events.
			get
			{
				return this.GetProperty( DataBindingID );
			}
			set
			{
				this.SetProperty( DataBindingID, value );
			}
		}
				#endregion // DataBinding

				#region DataBound
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_DataBound") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string DataBound
		{
			// ID 36, directly after DataBinding, with no postback branch.
			get
			{
				return this.GetProperty( DataBoundID );
			}
			set
			{
				this.SetProperty( DataBoundID, value );
			}
		}
				#endregion // DataBound

		#endregion // Data Binding

		#region Rendering

				#region NodeRendering
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeRendering") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeRendering
		{
			// ID 37. Single-node rendering declares DataTreeNodeEventArgs, unlike the collection
			// rendering events at 39 and 40.
			get
			{
				return this.GetProperty( NodeRenderingID );
			}
			set
			{
				this.SetProperty( NodeRenderingID, value );
			}
		}
				#endregion // NodeRendering

				#region NodeRendered
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeRendered") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeRendered
		{
			// ID 38, the partner of NodeRendering at 37.
			get
			{
				return this.GetProperty( NodeRenderedID );
			}
			set
			{
				this.SetProperty( NodeRenderedID, value );
			}
		}
				#endregion // NodeRendered

				#region NodeCollectionRendering
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeCollectionRendering") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeCollectionRendering
		{
			// ID 39, declared with DataTreeNodeRangeEventArgs.
			get
			{
				return this.GetProperty( NodeCollectionRenderingID );
			}
			set
			{
				this.SetProperty( NodeCollectionRenderingID, value );
			}
		}
				#endregion // NodeCollectionRendering

				#region NodeCollectionRendered
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeCollectionRendered") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeCollectionRendered
		{
			// ID 40, the last of the rendering IDs.
			get
			{
				return this.GetProperty( NodeCollectionRenderedID );
			}
			set
			{
				this.SetProperty( NodeCollectionRenderedID, value );
			}
		}
				#endregion // NodeCollectionRendered

		#endregion // Rendering

		#region Virtual Binding

				#region NodeAdding
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeAdding") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeAdding
		{
			// ID 41. The add and remove events occupy 41 through 44, with the -ing form first in
			// each pair.
			get
			{
				return this.GetProperty( NodeAddingID );
			}
			set
			{
				this.SetProperty( NodeAddingID, value );
			}
		}
				#endregion // NodeAdding
	
				#region NodeAdded
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeAdded") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeAdded
		{
			// ID 42, which PostBackAction maps to the owner's NodeAdded flag.
			get
			{
				return this.GetProperty( NodeAddedID );
			}
			set
			{
				this.SetProperty( NodeAddedID, value );
			}
		}
				#endregion // NodeAdded
	
				#region NodeRemoving
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeRemoving") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeRemoving
		{
			// ID 43, left out of the postback mapping like NodeAdding.
			get
			{
				return this.GetProperty( NodeRemovingID );
			}
			set
			{
				this.SetProperty( NodeRemovingID, value );
			}
		}
				#endregion // NodeRemoving
	
				#region NodeRemoved
		/// <summary>
		/// Gets and sets the name of the client-side JavaScript function that handles this event.
		/// </summary>
		[ LocalizedDescription("LD_DT_CE_NodeRemoved") ]
		[ Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs") ]
		[ Infragistics.Web.UI.Framework.SwitchToDesignViewAttribute(true) ]
		[ DefaultValue( "" ) ]
		[NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeRemoved
		{
			// ID 44, the highest ID, which PostBackAction maps to the NodeRemoved flag. It sits
			// one below NumberOfProperties (45).
			get
			{
				return this.GetProperty( NodeRemovedID );
			}
			set
			{
				// A new event appended after this one would take ID 45. NumberOfProperties and
				// NumberOfPropertiesLocal would then each grow by one along with _namesLocal.
				this.SetProperty( NodeRemovedID, value );
			}
		}
				#endregion // NodeRemoved

		#endregion // Virtual Binding
		#endregion // Client Events

		#endregion // Public Methods
	}
}
