/*
 * Holds the client-side script handler strings for a splitter's client events, one string per
 * event, each stored in the base ClientEventsBase under a fixed integer ID. The constructor
 * registers the shared static name list with the base. Every event property reads and writes its
 * handler through GetProperty and SetProperty with its own ID. PostBackAction links three
 * after-the-fact events to auto-postback flags, which it reads lazily from the owning WebSplitter.
 * The IDs, the two count constants and the order of the names in _namesLocal all describe the same
 * fourteen events, so they must be changed together.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

using Infragistics.Web.UI.Framework;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Collection of client event names for <see cref="WebSplitter"/>.
	/// </summary>
	public class SplitterClientEvents : ClientEventsBase
	{
		// local event names IDs
		private const int SplitterBarMouseDownID = 3;
		/// <summary>
		/// IDs run without gaps from 3 (SplitterBarMouseDownID) to 16 (LoadedID). Each ID is the
		/// index in _namesLocal of the same event plus 3, so SplitterBarMouseUpID 4 pairs with
		/// index 1, "SplitterBarMouseUp".
		/// </summary>
		private const int SplitterBarMouseUpID = 4;
		private const int SplitterBarMouseOverID = 5;
		private const int SplitterBarMouseOutID = 6;
		private const int SplitterBarMovingID = 7;
		
		/// <summary>
		/// The position events come in a pair. Changing (8) uses cancelable event arguments and
		/// Changed (9) uses plain ones. Only Changed can request a postback in PostBackAction.
		/// </summary>
		private const int SplitterBarPositionChangingID = 8;
		private const int SplitterBarPositionChangedID = 9;
		private const int CollapseButtonMouseOverID = 10;
		private const int CollapseButtonMouseOutID = 11;
		/// <summary>
		/// Collapse and expand events follow the same pattern. Collapsing 12 and Expanding 14 take
		/// cancelable arguments, while Collapsed 13 and Expanded 15 are the ones that
		/// PostBackAction maps to postback flags.
		/// </summary>
		private const int CollapsingID = 12;
		private const int CollapsedID = 13;
		private const int ExpandingID = 14;
		private const int ExpandedID = 15;
        /// <summary>
        /// As the last ID, 16 sets both counts below. The IDs 3 to 16 make 14 local events,
        /// matching NumberOfPropertiesLocal and the 14 names. The highest ID plus one, 16 + 1 = 17,
        /// matches NumberOfProperties.
        /// </summary>
        private const int LoadedID = 16; 

		// fixed contribution to local event names count
		private const int NumberOfPropertiesLocal = 14;
		// full local event names count for cascaded views
		protected const int NumberOfProperties = 17;

		/// <summary>
		/// Stays null until AutoPostBackFlags first runs, then holds the flags object taken from
		/// the owner.
		/// </summary>
		private SplitterAutoPostBackFlags _autoPostBack;

		/// <summary>
		/// Passes the owner and the view-state setting to the base and then registers this class's
		/// event names. Each instance passes the same static array rather than a copy.
		/// </summary>
		protected internal SplitterClientEvents( WebSplitter owner, bool trackViewState ):base( owner, trackViewState )
		{
			// initialize static list of names
			AddNames( _namesLocal );
		}

		#region Client event properties

		/// <summary>
		/// The argument list names the client sender type and event-args type shown for this
		/// handler. The empty default means no handler is set.
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseDown")]
		public string SplitterBarMouseDown
		{
			get
			{
				
				// Reads the handler text stored under this event's ID. Every property below
				// follows the same get/set pattern with its own ID constant.
				return this.GetProperty(SplitterBarMouseDownID);
				
			}
			set
			{
				
				this.SetProperty(SplitterBarMouseDownID, value);
				
			}
		}
		
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseUp")]
		public string SplitterBarMouseUp
		{
			get
			{
				
				return this.GetProperty(SplitterBarMouseUpID);
				
			}
			set
			{
				
				this.SetProperty(SplitterBarMouseUpID, value);
				
			}
		}

		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOver")]
		public string SplitterBarMouseOver
		{
			get
			{
				
				return this.GetProperty(SplitterBarMouseOverID);
				
			}
			set
			{
				
				this.SetProperty(SplitterBarMouseOverID, value);
				
			}
		}
		
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOut")]
		public string SplitterBarMouseOut
		{
			get
			{
				
				return this.GetProperty(SplitterBarMouseOutID);
				
			}
			set
			{
				
				this.SetProperty(SplitterBarMouseOutID, value);
				
			}
		}
		
		/// <summary>
		/// Moving gets cancelable position arguments, so a client handler can stop the bar moving.
		/// PostBackAction maps it to Off.
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMoving")]
		public string SplitterBarMoving
		{
			get
			{
				
				return this.GetProperty(SplitterBarMovingID);
				
			}
			set
			{
				
				this.SetProperty(SplitterBarMovingID, value);
				
			}
		}
		
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanging")]
		public string SplitterBarPositionChanging
		{
			get
			{
				
				return this.GetProperty(SplitterBarPositionChangingID);
				
			}
			set
			{
				
				this.SetProperty(SplitterBarPositionChangingID, value);
				
			}
		}
		
		/// <summary>
		/// This is one of only three events for which PostBackAction returns a flag taken from the
		/// owner rather than Off.
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionEventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanged")]
		public string SplitterBarPositionChanged
		{
			get
			{
				
				return this.GetProperty(SplitterBarPositionChangedID);
				
			}
			set
			{
				
				this.SetProperty(SplitterBarPositionChangedID, value);
				
			}
		}
		
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOver")]
		public string CollapseButtonMouseOver
		{
			get
			{
				
				return this.GetProperty(CollapseButtonMouseOverID);
				
			}
			set
			{
				
				this.SetProperty(CollapseButtonMouseOverID, value);
				
			}
		}
		
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOut")]
		public string CollapseButtonMouseOut
		{
			get
			{
				
				return this.GetProperty(CollapseButtonMouseOutID);
				
			}
			set
			{
				
				this.SetProperty(CollapseButtonMouseOutID, value);
				
			}
		}
		
		/// <summary>
		/// Collapsing receives cancelable collapsed-state arguments. Collapsed, next, receives the
		/// non-cancelable kind and is mapped for postback.
		/// </summary>
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsing")]
		public string Collapsing
		{
			get
			{
				
				return this.GetProperty(CollapsingID);
				
			}
			set
			{
				
				this.SetProperty(CollapsingID, value);
				
			}
		}

		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsed")]
		public string Collapsed
		{
			get
			{
				
				return this.GetProperty(CollapsedID);
				
			}
			set
			{
				
				this.SetProperty(CollapsedID, value);
				
			}
		}
		
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanding")]
		public string Expanding
		{
			get
			{
				
				return this.GetProperty(ExpandingID);
				
			}
			set
			{
				
				this.SetProperty(ExpandingID, value);
				
			}
		}
		
		[ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs"})]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanded")]
		public string Expanded
		{
			get
			{
				
				return this.GetProperty(ExpandedID);
				
			}
			set
			{
				
				this.SetProperty(ExpandedID, value);
				
			}
		}

        /// <summary>
        /// Loaded is the newest event (ID 16) and the last entry in _namesLocal. Any later event
        /// needs ID 17, a new final name and larger counts.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.FensarixWebDesign, typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SplitterClientEvents_P_Loaded")]
        public string Loaded
        {
            get
            {

                return this.GetProperty(LoadedID);

            }
            set
            {

                this.SetProperty(LoadedID, value);

            }
        }

		/// <summary>
		/// Returns the owner's postback settings. The owner is read only on the first call and the
		/// result is then cached in _autoPostBack.
		/// </summary>
		private SplitterAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// After the first non-null read, the stored reference is reused. If the owner's
				// AutoPostBackFlags later returns a different object, this class keeps using the
				// first one.
				if ( _autoPostBack == null )
				{
					// The cast expects Owner to be a WebSplitter, which is the owner type the
					// constructor accepts.
					_autoPostBack = ((WebSplitter)Owner).AutoPostBackFlags;
				}
				return _autoPostBack;
			}
		}

		/// <summary>
		/// Maps an event ID to the postback behaviour for that event. For example, ID 13
		/// (Collapsed) returns whatever AutoPostBackFlags.Collapsed holds on the owner, while ID 3
		/// (SplitterBarMouseDown) reaches the default case and returns AutoPostBackFlag.Off.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			switch ( indexOfClientEventName )
			{
				// Only the completed-state events are mapped. Their cancelable counterparts,
				// Collapsing, Expanding and SplitterBarPositionChanging, fall through to Off.
				case ( CollapsedID ):
					return AutoPostBackFlags.Collapsed;
				case ( ExpandedID ):
					return AutoPostBackFlags.Expanded;
				case ( SplitterBarPositionChangedID ):
					return AutoPostBackFlags.SplitterBarPositionChanged;
				// Every mouse, moving, cancelable and Loaded event, and any unknown index, lands
				// here and returns Off.
				default:
					return AutoPostBackFlag.Off;
			}
		}
		

		#endregion // Client event properties


		
		#region StaticNamesList
		
		/// <summary>
		/// The order here must match the ID constants, with index 0 for ID 3 through index 13 for
		/// ID 16. The array holds 14 names, equal to NumberOfPropertiesLocal, and being static it
		/// is shared by every instance.
		/// </summary>
		private static string[] _namesLocal = new string[] {
															"SplitterBarMouseDown", 
															"SplitterBarMouseUp", 
															"SplitterBarMouseOver", 
															"SplitterBarMouseOut", 
															"SplitterBarMoving", 
															"SplitterBarPositionChanging", 
															"SplitterBarPositionChanged", 
															"CollapseButtonMouseOver", 
															"CollapseButtonMouseOut", 
															"Collapsing", 
															"Collapsed", 
															"Expanding", 
															"Expanded",
                                                            "Loaded"
														};
		
		#endregion //StaticNamesList
	}
}
