using System;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using Infragistics.Web.UI.Framework;
using Infragistics.Shared;
namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
    /// Contains client-slide events of a <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/>
    /// </summary>
	public class DropDownClientEvents : ClientEventsBase
	{
		/// <summary>
		/// Every event property's Editor attribute concatenates this assembly name, so the
		/// design-time editor type is resolved by this full name at design time.
		/// </summary>
		private const string WebDesignAssembly = "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// Event IDs are slots in the client_events structure and run without gaps from 3 to 32.
		/// Each ID equals 3 plus the position of its name in _namesLocal; for example,
		/// InputMouseDown at position 16 has ID 19. Renumbering one constant without moving its
		/// name breaks that pairing.
		/// </summary>
		private const int ItemMouseDownID = 3;
		private const int ItemMouseOutID = 4;
		private const int ItemMouseOverID = 5;
		private const int ValueChangingID = 6;
		private const int ValueChangedID = 7;
		private const int FocusID = 8;
		private const int BlurID = 9;
		private const int SelectionChangingID = 10;
		private const int SelectionChangedID = 11;
		private const int DropDownClosingID = 12;
		private const int DropDownOpeningID = 13;
		private const int ItemsRequestedID = 14;
		private const int AutoFilterStartedID = 15;
		private const int AutoFilterStartingID = 16;
		private const int DropDownClosedID = 17;
		private const int DropDownOpenedID = 18;
		private const int InputMouseDownID = 19;
		private const int InputMouseOutID = 20;
		private const int InputMouseOverID = 21;
		private const int InputKeyDownID = 22;
		private const int InputKeyUpID = 23;
		private const int ItemAddedID = 24;
		private const int ItemRemovedID = 25;
		private const int ItemInsertedID = 26;
		private const int ActivationChangingID = 27;
		private const int ActivationChangedID = 28;
		private const int DataBindingID = 29;
		private const int DataBoundID = 30;
		private const int ItemRenderingID = 31;
		private const int ItemRenderedID = 32;

		/// <summary>
		/// This must equal the number of IDs declared here (3 through 32, which is 30 slots) and
		/// the length of _namesLocal.
		/// </summary>
		private const int NumberOfPropertiesLocal = 30;
		
		/// <summary>
		/// The number of client events that are located within the client_events structure.
		/// </summary>
		protected const int NumberOfProperties = 33;


		/// <summary>
		/// This is the owning drop-down. PostBackAction reads its AutoPostBack and
		/// AutoPostBackFlags, so it must be set before any postback decision is made.
		/// </summary>
		private WebDropDown _dropDown;

		
		/// <summary>
		/// This builds the client-event set for a WebDropDown. The local event names are registered
		/// once, in ID order, right after the base constructor runs.
		/// </summary>
		protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState) : base(owner, trackViewState)
		{
			// The order of _namesLocal is what ties each name to its numeric ID, so the array must
			// be registered whole and unsorted.
			this.AddNames(_namesLocal);
			// The owner is cached under its WebDropDown type because the base class does not
			// expose AutoPostBack or AutoPostBackFlags.
			this._dropDown = owner;
		}

		#region Client Events
		
		/// <summary>
		/// Specifies a script that will be run when an <see cref="Infragistics.Web.UI.ListControls.WebDropDownItem"/> is clicked.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemMouseDown")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender","Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemMouseDown
		{
			get
			{
				// Every event getter reads the script text stored in its own ID slot. The declared
				// default is an empty string, meaning no handler is attached.
				return this.GetProperty(ItemMouseDownID);
			}

			set
			{
				// Every event setter writes the page author's script into the slot for its ID. An
				// empty string is the declared default and stands for no handler.
				this.SetProperty(ItemMouseDownID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when a pointing device cursor hovers out of an <see cref="Infragistics.Web.UI.ListControls.WebDropDownItem"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemMouseOut")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemMouseOut
		{
			get
			{
				return this.GetProperty(ItemMouseOutID);
			}

			set
			{
				this.SetProperty(ItemMouseOutID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when a pointing device cursor hover an <see cref="Infragistics.Web.UI.ListControls.WebDropDownItem"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemMouseOver")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemMouseOver
		{
			get
			{
				return this.GetProperty(ItemMouseOverID);
			}

			set
			{
				this.SetProperty(ItemMouseOverID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when an <see cref="Infragistics.Web.UI.ListControls.WebDropDownItem"/> is changing..
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownEditEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ValueChanging")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		public string ValueChanging
		{
			get
			{
				// ValueChanging and ValueChanged take DropDownEditEventArgs, the same argument
				// type AutoFilterStarting and AutoFilterStarted use on the client.
				return this.GetProperty(ValueChangingID);
			}

			set
			{
				this.SetProperty(ValueChangingID, value);
			}
		}
		
		/// <summary>
		/// Specifies a client script that will be fired when a user changes the value of the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.SelectionControl"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownEditEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ValueChanged")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		public string ValueChanged
		{
			get
			{
				// This is the only event that the AutoPostBack property can force into a postback;
				// see PostBackAction.
				return this.GetProperty(ValueChangedID);
			}

			set
			{
				this.SetProperty(ValueChangedID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> got focus.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_Focus")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string Focus
		{
			get
			{
				return this.GetProperty(FocusID);
			}

			set
			{
				this.SetProperty(FocusID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> got lost focus.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_Blur")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string Blur
		{
			get
			{
				return this.GetProperty(BlurID);
			}

			set
			{
				this.SetProperty(BlurID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when the selection in <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> is changing.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownSelectionEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_SelectionChanging")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
		public string SelectionChanging
		{
			get
			{
				// SelectionChanging and SelectionChanged take DropDownSelectionEventArgs on the
				// client.
				return this.GetProperty(SelectionChangingID);
			}

			set
			{
				this.SetProperty(SelectionChangingID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when the selection in <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> has changed.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownSelectionEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_SelectionChanged")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
		public string SelectionChanged
		{
			get
			{
				// This event can post back only through AutoPostBackFlags.SelectionChanged. The
				// AutoPostBack property has no effect on it.
				return this.GetProperty(SelectionChangedID);
			}

			set
			{
				this.SetProperty(SelectionChangedID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> is closing: the dropdown is about to 
		/// collapse or the selection control get the focus and its default container get hidden.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownContainerEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DropDownClosing")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		public string DropDownClosing
		{
			get
			{
				// All four open/close events (Closing, Opening, Closed, Opened) take
				// DropDownContainerEventArgs. Their IDs are not in open/close order: Closing is
				// 12, Opening is 13, Closed is 17 and Opened is 18.
				return this.GetProperty(DropDownClosingID);
			}

			set
			{
				this.SetProperty(DropDownClosingID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> is opening : the dropown is about to 
		/// expand or the selection control get the focus and its default container get visible.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownContainerEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DropDownOpening")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]

		public string DropDownOpening
		{
			get
			{
				return this.GetProperty(DropDownOpeningID);
			}

			set
			{
				this.SetProperty(DropDownOpeningID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> is closed: the dropdown has collapsed or the selection control lost the focus and its default container has hidden.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownContainerEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DropDownClosed")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		public string DropDownClosed
		{
			get
			{
				return this.GetProperty(DropDownClosedID);
			}

			set
			{
				this.SetProperty(DropDownClosedID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> is opened : the dropdown has expanded or the selection control got the focus and its default container has become visible.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownContainerEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DropDownOpened")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
		public string DropDownOpened
		{
			get
			{
				return this.GetProperty(DropDownOpenedID);
			}

			set
			{
				this.SetProperty(DropDownOpenedID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> requires its items.
        /// The <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> will get its items if <see cref="Infragistics.Web.UI.ListControls.WebDropDown.ItemsProvider"/> is not set. 
        /// Setting the items via this event has precedence over the static binding (e.g. set via the Items property or from the markup).
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemsRequested")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemsRequested
		{
			get
			{
				// ItemsRequested keeps ID 14, between the opening and filtering events, so its
				// name sits at position 11 in _namesLocal.
				return this.GetProperty(ItemsRequestedID);
			}

			set
			{
				this.SetProperty(ItemsRequestedID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when the filtering is completed.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownEditEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		public string AutoFilterStarted
		{
			get
			{
				// AutoFilterStarted (15) is numbered before AutoFilterStarting (16), even though
				// Starting fires first. The name array follows the same order, so the two must not
				// be swapped in only one place.
				return this.GetProperty(AutoFilterStartedID);
			}

			set
			{
				this.SetProperty(AutoFilterStartedID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when the filtering is about to begin.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownEditEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
		public string AutoFilterStarting
		{
			get
			{
				// The ID is 16, matching position 13 of _namesLocal, which is right after
				// "AutoFilterStarted".
				return this.GetProperty(AutoFilterStartingID);
			}

			set
			{
				this.SetProperty(AutoFilterStartingID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when a pointing device cursor is pressed while it is located over <see cref="Infragistics.Web.UI.ListControls.WebDropDown.SelectionControl"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputMouseDown")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputMouseDown
		{
			get
			{
				// The Input* events (IDs 19 to 23) apply to the selection control rather than to
				// list items, which use the Item* events (IDs 3 to 5).
				return this.GetProperty(InputMouseDownID);
			}

			set
			{
				this.SetProperty(InputMouseDownID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when a pointing device cursor hover (is on) <see cref="Infragistics.Web.UI.ListControls.WebDropDown.SelectionControl"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputMouseOver")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputMouseOver
		{
			get
			{
				// InputMouseOver is ID 21 and InputMouseOut is 20. That is the reverse of the
				// property order in this file, and the name array follows the IDs, not the file
				// order.
				return this.GetProperty(InputMouseOverID);
			}

			set
			{
				this.SetProperty(InputMouseOverID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when a pointing device cursor hover out of <see cref="Infragistics.Web.UI.ListControls.WebDropDown.SelectionControl"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputMouseOut")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputMouseOut
		{
			get
			{
				return this.GetProperty(InputMouseOutID);
			}

			set
			{
				this.SetProperty(InputMouseOutID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when a key has gone down on <see cref="Infragistics.Web.UI.ListControls.WebDropDown.SelectionControl"/>.
		/// </summary>
        /// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputKeyDown")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputKeyDown
		{
			get
			{
				return this.GetProperty(InputKeyDownID);
			}

			set
			{
				this.SetProperty(InputKeyDownID, value);
			}
		}
		
		/// <summary>
		/// Specifies a script that will be run when a key has gone up on <see cref="Infragistics.Web.UI.ListControls.WebDropDown.SelectionControl"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_InputKeyUp")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string InputKeyUp
		{
			get
			{
				return this.GetProperty(InputKeyUpID);
			}

			set
			{
				this.SetProperty(InputKeyUpID, value);
			}
		}
        /// <summary>
		/// Specifies a script that will be run when an item is added to the <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemAdded")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemAdded
		{
			get
			{
				// ItemAdded, ItemRemoved and ItemInserted (IDs 24 to 26) all take
				// DropDownControlEventArgs on the client.
				return this.GetProperty(ItemAddedID);
			}

			set
			{
				this.SetProperty(ItemAddedID, value);
			}
		}
		/// <summary>
		/// Specifies a script that will be run when an item is removed from the <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemRemoved")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemRemoved
		{
			get
			{
				return this.GetProperty(ItemRemovedID);
			}

			set
			{
				this.SetProperty(ItemRemovedID, value);
			}
		}
        /// <summary>
		/// Specifies a script that will be run when an item is inserted to the <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemInserted")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemInserted
		{
			get
			{
				return this.GetProperty(ItemInsertedID);
			}

			set
			{
				this.SetProperty(ItemInsertedID, value);
			}
		}

        /// <summary>
		/// Specifies a script that will be run when activation is about to change.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownActivationEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ActivationChanging")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
		public string ActivationChanging
		{
			get
			{
				// The activation events take DropDownActivationEventArgs, a different type from
				// the selection events.
				return this.GetProperty(ActivationChangingID);
			}

			set
			{
				this.SetProperty(ActivationChangingID, value);
			}
		}
        /// <summary>
		/// Specifies a script that will be run when activation has changed.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownActivationEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ActivationChanged")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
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
        
		
		/// <summary>
		/// Specifies a client script that will be fired when a data bind occurs in the <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/>.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DataBinding")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string DataBinding
		{
			get
			{
				// DataBinding and DataBound are client-side events (IDs 29 and 30). Their handlers
				// are script strings, like every other property here.
				return this.GetProperty(DataBindingID);
			}

			set
			{
				this.SetProperty(DataBindingID, value);
			}
		}
		
		/// <summary>
		/// Occurs after data binding has occurred in the <see cref="Infragistics.Web.UI.ListControls.WebDropDown"/> control.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_DataBound")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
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
        /// <summary>
		/// Occurs when an item is rendering.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemRendering")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemRendering
		{
			get
			{
				return this.GetProperty(ItemRenderingID);
			}

			set
			{
				this.SetProperty(ItemRenderingID, value);
			}
		}
        /// <summary>
		/// Occurs after an item is rendered.
		/// </summary>
		/// <ig:EditorWithSuggestions>
		/// <ig:SuggestionBinding TargetField="sender" SourceType="Control">
		///     <ig:Suggestion Value="Infragistics.Web.UI.WebDropDown" />
		/// </ig:SuggestionBinding>
		///  <ig:SuggestionBinding TargetField="eventArgs" SourceType="Arguments">
		///     <ig:Suggestion Value="Infragistics.Web.UI.DropDownControlEventArgs" />
		/// </ig:SuggestionBinding>
		/// </ig:EditorWithSuggestions>
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + WebDesignAssembly, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_DD_CE_ItemRendered")]
		[SwitchToDesignView(true)]
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
		public string ItemRendered
		{
			get
			{
				// ItemRendered is the highest ID, 32, which is why NumberOfProperties is 33.
				return this.GetProperty(ItemRenderedID);
			}

			set
			{
				this.SetProperty(ItemRenderedID, value);
			}
		}


        #endregion Client Events

        #region Auto PostBack

		/// <summary>
        /// Returns a flag indicate whether the given client event should trigger AutoPostBack.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
				// AutoPostBack on the owner takes precedence over the ValueChanged flag. When
				// AutoPostBack is true, ValueChanged posts back even if
				// AutoPostBackFlags.ValueChanged is Off. This check must stay ahead of the flag
				// lookup below.
				if ( this._dropDown.AutoPostBack && indexOfClientEventName == ValueChangedID)
                {
                    return Framework.AutoPostBackFlag.On;
                }
                // This is reached for ValueChanged only when AutoPostBack is false. The per-event
                // flag then decides, so the result can be On, Off, or whatever other value
                // AutoPostBackFlag defines.
                if (indexOfClientEventName == ValueChangedID)
                    return this._dropDown.AutoPostBackFlags.ValueChanged;
                // SelectionChanged always follows its flag, regardless of the AutoPostBack
                // setting.
                if (indexOfClientEventName == SelectionChangedID)
                    return this._dropDown.AutoPostBackFlags.SelectionChanged;
				// Every other event, including the Changing events, never triggers a postback from
				// this class. An index outside 3 to 32 also yields Off.
				return AutoPostBackFlag.Off;
		}        

        #endregion Auto PostBack

		/// <summary>
		/// The order is significant: position i names the event whose ID is i + 3. The array holds
		/// exactly NumberOfPropertiesLocal (30) entries. Each string must also match its property
		/// name, because it is the name the client script is registered under.
		/// </summary>
		private static string[] _namesLocal = new string[]
		{
			"ItemMouseDown", "ItemMouseOut", "ItemMouseOver", "ValueChanging", "ValueChanged",
			"Focus", "Blur", "SelectionChanging", "SelectionChanged", "DropDownClosing",
			"DropDownOpening", "ItemsRequested", "AutoFilterStarted", "AutoFilterStarting", "DropDownClosed",
			"DropDownOpened", "InputMouseDown", "InputMouseOut", "InputMouseOver", "InputKeyDown",
			"InputKeyUp", "ItemAdded", "ItemRemoved", "ItemInserted", "ActivationChanging",
			"ActivationChanged", "DataBinding", "DataBound", "ItemRendering", "ItemRendered"
		};
	}
}
