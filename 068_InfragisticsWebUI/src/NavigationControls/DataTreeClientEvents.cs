/*
 * Exposes the WebDataTree's client-side events as 42 string properties that markup, code or the
 * designer can set and read by name. Each property stores nothing itself: its getter and setter
 * call the base class's GetProperty and SetProperty with a fixed integer ID. Both constructors
 * pass the static list of event names to AddNames, and that list is kept in the same order as the
 * IDs. The attributes on each property declare, for the designer, which sender and event-argument
 * types the client handler receives. PostBackAction maps nine of the IDs to the owning tree's
 * AutoPostBackFlags and answers Off for every other index, or for all of them when there is no
 * owner.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Reflection;

using System.Web;
using System.Web.UI;
using System.Web.SessionState;

using Infragistics.Shared;

using Infragistics.WebUI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebTree;

using Infragistics.Web.UI.Primitives;
using Infragistics.Web.UI.LayoutControls;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Holds custom client-side events.
	/// </summary>
	public class DataTreeClientEvents : ClientEventsBase
	{
	
		// custom events
		private const int KeyDownID = 3;
		/// <summary>
		/// The IDs climb by one from KeyDownID = 3 to NodeRemovedID = 44, in the same order as the
		/// entries of _namesLocal. PostBackAction compares its index argument against these
		/// numbers, so renumbering one changes which event it answers for.
		/// </summary>
		private const int KeyPressID = 4;
		private const int KeyUpID = 5;
		/// <summary>
		/// NodeClickID = 6 is one of the nine IDs that PostBackAction maps to a flag on the owning
		/// tree.
		/// </summary>
		private const int NodeClickID = 6;
		/// <summary>
		/// NodeCollapsedID has a PostBackAction branch; NodeCollapsingID just below has none and
		/// gets Off.
		/// </summary>
		private const int NodeCollapsedID = 7;
		private const int NodeCollapsingID = 8;
		/// <summary>
		/// NodeExpandedID has a PostBackAction branch, while NodeExpandingID at 10 falls through to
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
		/// NodeEditingTextChangedID has a PostBackAction branch; none of the other editing IDs from
		/// 15 to 20 does.
		/// </summary>
		private const int NodeEditingTextChangedID = 19;
		private const int NodeEditingTextChangingID = 20;
		/// <summary>
		/// SelectionChangedID has a PostBackAction branch, while SelectionChangingID at 22 does
		/// not.
		/// </summary>
		private const int SelectionChangedID = 21;
		private const int SelectionChangingID = 22;
		/// <summary>
		/// The six drag IDs 23 to 28 match the six drag names in _namesLocal position by position,
		/// so entry 20 "DragStart" lines up with ID 23.
		/// </summary>
		private const int DragStartID = 23;
		private const int DragEnterID = 24;
		private const int DragMoveID = 25;
		private const int DragLeaveID = 26;
		private const int DragEndID = 27;
		private const int DragCancelID = 28;
		/// <summary>
		/// NodeDropping comes before NodeDropped both here and in _namesLocal, although the
		/// properties below declare NodeDropped first. The pairing of name and ID follows this
		/// number, not the order in which the properties are declared.
		/// </summary>
		private const int NodeDroppingID = 29;
		private const int NodeDroppedID = 30;
		private const int ActivationChangedID = 31;
		private const int ActivationChangingID = 32;
		/// <summary>
		/// CheckBoxSelectionChangedID = 33 has a PostBackAction branch even though its property is
		/// declared next to the selection events.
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
		/// NodeAddedID and NodeRemovedID at 44 are the last two IDs that PostBackAction maps to
		/// flags.
		/// </summary>
		private const int NodeAddedID = 42;
		private const int NodeRemovingID = 43;
		private const int NodeRemovedID = 44;
		/// <summary>
		/// Matches the 42 entries of _namesLocal and the 42 IDs from 3 through 44. Adding an event
		/// therefore means a new ID, a name at the matching position and a higher count.
		/// </summary>
		private const int NumberOfPropertiesLocal = 42;
		/// <summary>
		/// 45 = 3 + 42, which is one above the highest ID, NodeRemovedID = 44. It is protected, so
		/// derived classes can see this total.
		/// </summary>
		protected const int NumberOfProperties = 45;
		/// <summary>
		/// The array is static, so every instance passes the same array to AddNames. Entry i names
		/// the event whose ID is i + 3: entry 0 "KeyDown" goes with KeyDownID 3, entry 31
		/// "NodeChecking" with NodeCheckingID 34, and entry 41 "NodeRemoved" with NodeRemovedID 44.
		/// </summary>
		private static string[] _namesLocal = {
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
		/// <summary>
		/// Assigned only by the owner constructor and null after the parameterless one. While it is
		/// null, PostBackAction returns Off for every event.
		/// </summary>
		private WebDataTree _dataTree;

		#region Constructor
		/// <summary>
		/// Gives the base a null owner and turns off view-state tracking. _dataTree stays null, so
		/// every call to PostBackAction on this instance yields Off.
		/// </summary>
		public DataTreeClientEvents()
			: base(null, false)
		{
			// Registers the same static names as the owner constructor, so both forms expose the
			// same event list.
			this.AddNames(_namesLocal);
		}
		/// <summary>
		/// Passes owner and trackViewState to the base unchanged.
		/// </summary>
		public DataTreeClientEvents(WebDataTree owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The names are registered before the owner is stored, and neither step reads the
			// other's result.
			this.AddNames(_namesLocal);
			// A typed copy of the owner kept alongside whatever the base holds, because
			// PostBackAction needs WebDataTree's AutoPostBackFlags.
			this._dataTree = owner;
		}
		#endregion Constructor

		#region Client Events

		#region KeyDown

		/// <summary>
		/// Client-side KeyDown handler text, stored under ID 3. The handler receives the
		/// WebDataTree as sender and a DataTreeNodeEventArgs. Because DefaultValue is the empty
		/// string, the designer treats an empty value as the default and does not persist it.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_KeyDown")]
		public string KeyDown
		{
			// The value is read through the base class by ID; the class declares no backing field
			// for it.
			get
			{
				return this.GetProperty(KeyDownID);
			}
			set
			{
				// Writes by ID. NotifyParentProperty(true) marks a change here as a change to the
				// parent property in the designer.
				this.SetProperty(KeyDownID, value);
			}
		}
		#endregion   //KeyDown

		#region KeyPress

		/// <summary>
		/// KeyPress handler text under ID 4, with the same argument types as KeyDown.
		/// PostBackAction has no branch for ID 4 and returns Off.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_KeyPress")]
		public string KeyPress
		{
			get
			{
				return this.GetProperty(KeyPressID);
			}
			set
			{
				this.SetProperty(KeyPressID, value);
			}
		}

		#endregion   //KeyPress

		#region KeyUp

		/// <summary>
		/// KeyUp, ID 5, is the last of the three keyboard events at IDs 3 to 5, and all three
		/// declare DataTreeNodeEventArgs.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_KeyUp")]
		public string KeyUp
		{
			get
			{
				return this.GetProperty(KeyUpID);
			}
			set
			{
				this.SetProperty(KeyUpID, value);
			}
		}

		#endregion   //KeyUp

		#region NodeClick

		/// <summary>
		/// NodeClick, ID 6. For this ID PostBackAction returns the owner's
		/// AutoPostBackFlags.NodeClick, so the tree's flag decides the post-back setting and this
		/// handler string plays no part in it.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeClick")]
		public string NodeClick
		{
			get
			{
				// An event that was never set returns whatever GetProperty yields for an unstored
				// ID.
				return this.GetProperty(NodeClickID);
			}
			set
			{
				this.SetProperty(NodeClickID, value);
			}
		}

		#endregion   //NodeClick	

		#region NodeCollapsed

		/// <summary>
		/// NodeCollapsed, ID 7, is mapped by PostBackAction to the owner's
		/// AutoPostBackFlags.NodeCollapsed.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollapsed")]
		public string NodeCollapsed
		{
			get
			{
				return this.GetProperty(NodeCollapsedID);
			}
			set
			{
				this.SetProperty(NodeCollapsedID, value);
			}
		}

		#endregion   //NodeCollapsed	

		#region NodeCollapsing

		/// <summary>
		/// NodeCollapsing, ID 8, declares the same DataTreeNodeEventArgs as NodeCollapsed but has
		/// no post-back branch.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollapsing")]
		public string NodeCollapsing
		{
			get
			{
				return this.GetProperty(NodeCollapsingID);
			}
			set
			{
				this.SetProperty(NodeCollapsingID, value);
			}
		}

		#endregion   //NodeCollapsing	

		#region NodeExpanded

		/// <summary>
		/// NodeExpanded, ID 9, is mapped by PostBackAction to AutoPostBackFlags.NodeExpanded.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeExpanded")]
		public string NodeExpanded
		{
			get
			{
				return this.GetProperty(NodeExpandedID);
			}
			set
			{
				this.SetProperty(NodeExpandedID, value);
			}
		}

		#endregion   //NodeExpanded	

		#region NodeExpanding

		/// <summary>
		/// NodeExpanding, ID 10, declares DataTreeNodeEventArgs and gets Off from PostBackAction.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeExpanding")]
		public string NodeExpanding
		{
			get
			{
				return this.GetProperty(NodeExpandingID);
			}
			set
			{
				this.SetProperty(NodeExpandingID, value);
			}
		}

		#endregion   //NodeExpanding

		#region NodeHovered

		/// <summary>
		/// NodeHovered, ID 11, declares DataTreeNodeEventArgs and has no post-back branch.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeHovered")]
		public string NodeHovered
		{
			get
			{
				return this.GetProperty(NodeHoveredID);
			}
			set
			{
				this.SetProperty(NodeHoveredID, value);
			}
		}

		#endregion   //NodeHovered
		
		#region NodeUnhovered

		/// <summary>
		/// NodeUnhovered, ID 12, is the counterpart of NodeHovered and uses the same argument
		/// types.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeUnhovered")]
		public string NodeUnhovered
		{
			get
			{
				return this.GetProperty(NodeUnhoveredID);
			}
			set
			{
				this.SetProperty(NodeUnhoveredID, value);
			}
		}
		
		#endregion   //NodeUnhovered

		#region NodePopulated

		/// <summary>
		/// NodePopulated, ID 13, declares DataTreeNodeEventArgs and is not mapped in
		/// PostBackAction.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodePopulated")]
		public string NodePopulated
		{
			get
			{
				return this.GetProperty(NodePopulatedID);
			}
			set
			{
				this.SetProperty(NodePopulatedID, value);
			}
		}
		#endregion   //NodePopulated

		#region NodePopulating

		/// <summary>
		/// NodePopulating, ID 14, shares NodePopulated's argument types and also returns Off.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodePopulating")]
		public string NodePopulating
		{
			get
			{
				return this.GetProperty(NodePopulatingID);
			}
			set
			{
				this.SetProperty(NodePopulatingID, value);
			}
		}
		#endregion   //NodePopulating

		#region NodeEditingEntered

		/// <summary>
		/// NodeEditingEntered, ID 15. The completed editing events declare NodeEditingEventArgs,
		/// while their "-ing" counterparts declare CancelNodeEditingEventArgs.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingEntered")]
		public string NodeEditingEntered
		{
			get
			{
				return this.GetProperty(NodeEditingEnteredID);
			}
			set
			{
				this.SetProperty(NodeEditingEnteredID, value);
			}
		}
		#endregion   //NodeEditingEntered

		#region NodeEditingEntering

		/// <summary>
		/// NodeEditingEntering, ID 16, declares CancelNodeEditingEventArgs, unlike
		/// NodeEditingEntered.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingEntering")]
		public string NodeEditingEntering
		{
			get
			{
				return this.GetProperty(NodeEditingEnteringID);
			}
			set
			{
				this.SetProperty(NodeEditingEnteringID, value);
			}
		}
		#endregion   //NodeEditingEntering

		#region NodeEditingExited

		/// <summary>
		/// NodeEditingExited, ID 17, declares NodeEditingEventArgs, the same as NodeEditingEntered.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.NodeEditingEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingExited")]
		public string NodeEditingExited
		{
			get
			{
				return this.GetProperty(NodeEditingExitedID);
			}
			set
			{
				this.SetProperty(NodeEditingExitedID, value);
			}
		}
		#endregion   //NodeEditingExited

		#region NodeEditingExiting

		/// <summary>
		/// NodeEditingExiting, ID 18, declares CancelNodeEditingEventArgs, the same as
		/// NodeEditingEntering.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.CancelNodeEditingEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingExiting")]
		public string NodeEditingExiting
		{
			get
			{
				return this.GetProperty(NodeEditingExitingID);
			}
			set
			{
				this.SetProperty(NodeEditingExitingID, value);
			}
		}
		#endregion   //NodeEditingExiting

		#region NodeEditingTextChanged

		/// <summary>
		/// NodeEditingTextChanged, ID 19, declares TextChangeEventArgs. It is the only editing
		/// event mapped in PostBackAction, to AutoPostBackFlags.NodeEditingTextChanged.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanged")]
		public string NodeEditingTextChanged
		{
			get
			{
				return this.GetProperty(NodeEditingTextChangedID);
			}
			set
			{
				this.SetProperty(NodeEditingTextChangedID, value);
			}
		}
		#endregion   //NodeEditingTextChanged

		#region NodeEditingTextChanging

		/// <summary>
		/// NodeEditingTextChanging, ID 20, declares the same TextChangeEventArgs as TextChanged,
		/// not a cancel variant, and gets Off.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.TextChangeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeEditingTextChanging")]
		public string NodeEditingTextChanging
		{
			get
			{
				return this.GetProperty(NodeEditingTextChangingID);
			}
			set
			{
				this.SetProperty(NodeEditingTextChangingID, value);
			}
		}
		#endregion   //NodeEditingTextChanging

		#region SelectionChanged

		/// <summary>
		/// SelectionChanged, ID 21, declares DataTreeSelectionEventArgs and is mapped to
		/// AutoPostBackFlags.SelectionChanged.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_SelectionChanged")]
		public string SelectionChanged
		{
			get
			{
				return this.GetProperty(SelectionChangedID);
			}
			set
			{
				this.SetProperty(SelectionChangedID, value);
			}
		}
		#endregion   //SelectionChanged

		#region SelectionChanging

		/// <summary>
		/// SelectionChanging, ID 22, declares the same DataTreeSelectionEventArgs but has no
		/// post-back branch.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeSelectionEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_SelectionChanging")]
		public string SelectionChanging
		{
			get
			{
				return this.GetProperty(SelectionChangingID);
			}
			set
			{
				this.SetProperty(SelectionChangingID, value);
			}
		}
		#endregion   //SelectionChanging

		#region CheckBoxSelectionChanged

		/// <summary>
		/// CheckBoxSelectionChanged uses ID 33 although it is declared here. It declares
		/// DataTreeCheckBoxSelectionEventArgs and maps to
		/// AutoPostBackFlags.CheckBoxSelectionChanged.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeCheckBoxSelectionEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_CheckBoxSelectionChanged")]
		public string CheckBoxSelectionChanged
		{
			get
			{
				return this.GetProperty(CheckBoxSelectionChangedID);
			}
			set
			{
				this.SetProperty(CheckBoxSelectionChangedID, value);
			}
		}
		#endregion   //CheckBoxSelectionChanged

		#region NodeChecking

		/// <summary>
		/// NodeChecking, ID 34, declares plain DataTreeNodeEventArgs rather than the check-box
		/// selection arguments.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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
		#endregion   //NodeChecking

		#region DragStart

		/// <summary>
		/// DragStart, ID 23, declares DataTreeDragMoveEventArgs, the same as DragMove, not the
		/// drag-drop arguments of the later drag events.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragStart")]
		public string DragStart
		{
			get
			{
				return this.GetProperty(DragStartID);
			}
			set
			{
				this.SetProperty(DragStartID, value);
			}
		}
		#endregion   //DragStart

		#region DragMove

		/// <summary>
		/// DragMove holds ID 25 although it is declared before DragEnter at 24. The name-to-ID
		/// pairing follows the constants, not the order of the properties.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragMoveEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragOver")]
		public string DragMove
		{
			get
			{
				return this.GetProperty(DragMoveID);
			}
			set
			{
				this.SetProperty(DragMoveID, value);
			}
		}
		#endregion   //DragMove

		#region DragEnter

		/// <summary>
		/// DragEnter, ID 24, declares DataTreeDragDropEventArgs, as do DragLeave, DragEnd,
		/// DragCancel, NodeDropping and NodeDropped.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragEnter")]
		public string DragEnter
		{
			get
			{
				return this.GetProperty(DragEnterID);
			}
			set
			{
				this.SetProperty(DragEnterID, value);
			}
		}
		#endregion   //DragEnter

		#region DragLeave

		/// <summary>
		/// DragLeave, ID 26, has no post-back branch.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragLeave")]
		public string DragLeave
		{
			get
			{
				return this.GetProperty(DragLeaveID);
			}
			set
			{
				this.SetProperty(DragLeaveID, value);
			}
		}
		#endregion   //DragLeave

		#region DragEnd

		/// <summary>
		/// DragEnd, ID 27, has no post-back branch.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragEnd")]
		public string DragEnd
		{
			get
			{
				return this.GetProperty(DragEndID);
			}
			set
			{
				this.SetProperty(DragEndID, value);
			}
		}
		#endregion   //DragEnd

		#region DragCancel

		/// <summary>
		/// DragCancel, ID 28, is the last of the six drag IDs.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragCancel")]
		public string DragCancel
		{
			get
			{
				return this.GetProperty(DragCancelID);
			}
			set
			{
				this.SetProperty(DragCancelID, value);
			}
		}
		#endregion   //DragCancel

		#region NodeDropped

		/// <summary>
		/// NodeDropped, ID 30, is the only drag-and-drop event mapped in PostBackAction, to
		/// AutoPostBackFlags.NodeDropped.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragDroped")]
		public string NodeDropped
		{
			get
			{
				return this.GetProperty(NodeDroppedID);
			}
			set
			{
				this.SetProperty(NodeDroppedID, value);
			}
		}
		#endregion   //NodeDropped

		#region NodeDropping

		/// <summary>
		/// NodeDropping, ID 29, has the same argument types as NodeDropped and returns Off.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeDragDropEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DragDroping")]
		public string NodeDropping
		{
			get
			{
				return this.GetProperty(NodeDroppingID);
			}
			set
			{
				this.SetProperty(NodeDroppingID, value);
			}
		}
		#endregion   //NodeDropping

		#region ActivationChanged

		/// <summary>
		/// ActivationChanged, ID 31, declares DataTreeActivationEventArgs. Its attributes are
		/// listed in a different order from the others, which does not change what they mean.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs" })]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_ActivationChanged")]
		public string ActivationChanged
		{
			get
			{
				return this.GetProperty(ActivationChangedID);
			}
			set
			{
				this.SetProperty(ActivationChangedID, value);
			}
		}
		#endregion   //ActivationChanged

		#region ActivationChanging

		/// <summary>
		/// ActivationChanging, ID 32, declares the same activation arguments and has no post-back
		/// branch.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeActivationEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_ActivationChanging")]
		public string ActivationChanging
		{
			get
			{
				return this.GetProperty(ActivationChangingID);
			}
			set
			{
				this.SetProperty(ActivationChangingID, value);
			}
		}
		#endregion   //ActivationChanging

		#region DataBinding

		/// <summary>
		/// DataBinding, ID 35, declares DataTreeNodeRangeEventArgs, as do DataBound and the two
		/// node-collection rendering events.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_DataBinding")]
		public string DataBinding
		{
			get
			{
				return this.GetProperty(DataBindingID);
			}
			set
			{
				this.SetProperty(DataBindingID, value);
			}
		}

		#endregion   //DataBinding

		#region DataBound

		/// <summary>
		/// DataBound, ID 36, is paired with DataBinding, and neither is mapped in PostBackAction.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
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

		#endregion   //DataBound

		#region NodeRendering

		/// <summary>
		/// NodeRendering, ID 37, declares single-node DataTreeNodeEventArgs, whereas the collection
		/// rendering events use the range variant.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRendering")]
		public string NodeRendering
		{
			get
			{
				return this.GetProperty(NodeRenderingID);
			}
			set
			{
				this.SetProperty(NodeRenderingID, value);
			}
		}
		#endregion   //NodeRendering

		#region NodeRendered

		/// <summary>
		/// NodeRendered, ID 38, has the same argument types as NodeRendering.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRendered")]
		public string NodeRendered
		{
			get
			{
				return this.GetProperty(NodeRenderedID);
			}
			set
			{
				this.SetProperty(NodeRenderedID, value);
			}
		}

		#endregion   //NodeRendered

		#region NodeCollectionRendering

		/// <summary>
		/// NodeCollectionRendering, ID 39, declares DataTreeNodeRangeEventArgs.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendering")]
		public string NodeCollectionRendering
		{
			get
			{
				return this.GetProperty(NodeCollectionRenderingID);
			}
			set
			{
				this.SetProperty(NodeCollectionRenderingID, value);
			}
		}

		#endregion   //NodeCollectionRendering

		#region NodeCollectionRendered

		/// <summary>
		/// NodeCollectionRendered, ID 40, has the same argument types as NodeCollectionRendering.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeRangeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeCollectionRendered")]
		public string NodeCollectionRendered
		{
			get
			{
				return this.GetProperty(NodeCollectionRenderedID);
			}
			set
			{
				this.SetProperty(NodeCollectionRenderedID, value);
			}
		}

		#endregion   //NodeCollectionRendered

		#region NodeAdding

		/// <summary>
		/// NodeAdding, ID 41, declares DataTreeNodeEventArgs and gets Off from PostBackAction.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeAdding")]
		public string NodeAdding
		{
			get
			{
				return this.GetProperty(NodeAddingID);
			}
			set
			{
				this.SetProperty(NodeAddingID, value);
			}
		}

		#endregion   //NodeAdding

		#region NodeAdded

		/// <summary>
		/// NodeAdded, ID 42, is mapped to AutoPostBackFlags.NodeAdded.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeAdded")]
		public string NodeAdded
		{
			get
			{
				return this.GetProperty(NodeAddedID);
			}
			set
			{
				this.SetProperty(NodeAddedID, value);
			}
		}

		#endregion   //NodeAdded

		#region NodeRemoving

		/// <summary>
		/// NodeRemoving, ID 43, declares DataTreeNodeEventArgs and has no post-back branch.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRemoving")]
		public string NodeRemoving
		{
			get
			{
				return this.GetProperty(NodeRemovingID);
			}
			set
			{
				this.SetProperty(NodeRemovingID, value);
			}
		}

		#endregion   //NodeRemoving

		#region NodeRemoved

		/// <summary>
		/// NodeRemoved has ID 44, the highest, and NumberOfProperties sits one above it. It maps to
		/// AutoPostBackFlags.NodeRemoved.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataTree", "eventArgs", "Infragistics.Web.UI.DataTreeNodeEventArgs" })]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DT_CE_NodeRemoved")]
		public string NodeRemoved
		{
			get
			{
				return this.GetProperty(NodeRemovedID);
			}
			set
			{
				// Like every setter here, this stores the value by ID alone, with no check on the
				// text.
				this.SetProperty(NodeRemovedID, value);
			}
		}

		#endregion   //NodeRemoved

		#endregion //Client events


		/// <summary>
		/// Picks a post-back setting for one event index by testing it against the nine mapped IDs
		/// in turn. For example, index 21 (SelectionChanged) with an owner returns
		/// _dataTree.AutoPostBackFlags.SelectionChanged. Index 22 (SelectionChanging) matches no
		/// branch and returns Off.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// _dataTree is null after the parameterless constructor, and this test keeps
			// AutoPostBackFlags from being read through a null reference.
			if (this._dataTree != null)
			{
				// The branches test distinct constants, so at most one matches. Each call reads
				// the flag from the owner again, so later changes to the tree's AutoPostBackFlags
				// show up without any change to this object.
				if (indexOfClientEventName == NodeClickID)
					return this._dataTree.AutoPostBackFlags.NodeClick;
				else if (indexOfClientEventName == NodeEditingTextChangedID)
					return this._dataTree.AutoPostBackFlags.NodeEditingTextChanged;
				else if (indexOfClientEventName == SelectionChangedID)
					return this._dataTree.AutoPostBackFlags.SelectionChanged;
				else if (indexOfClientEventName == CheckBoxSelectionChangedID)
					return this._dataTree.AutoPostBackFlags.CheckBoxSelectionChanged;
				else if (indexOfClientEventName == NodeExpandedID)
					return this._dataTree.AutoPostBackFlags.NodeExpanded;
				else if (indexOfClientEventName == NodeCollapsedID)
					return this._dataTree.AutoPostBackFlags.NodeCollapsed;
				else if (indexOfClientEventName == NodeAddedID)
					return this._dataTree.AutoPostBackFlags.NodeAdded;
				else if (indexOfClientEventName == NodeRemovedID)
					return this._dataTree.AutoPostBackFlags.NodeRemoved;
				else if (indexOfClientEventName == NodeDroppedID)
					return this._dataTree.AutoPostBackFlags.NodeDropped;
			}

			// Reached for the 33 mapped-to-nothing IDs out of the 42, for any index outside 3 to
			// 44, and whenever there is no owner.
			return AutoPostBackFlag.Off;
		}
	}
}
