using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Drawing.Design;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Holds the names of the client-side script handlers a WebSplitter raises, and tells the base
	/// class which of them post back to the server, per the owner's AutoPostBackFlags.
	/// </summary>
	public class SplitterClientEvents : ClientEventsBase
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="trackViewState"></param>
		protected internal SplitterClientEvents(WebSplitter owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The local names are appended after the base class names, so their order must match
			// the ID constants below: the first entry pairs with SplitterBarMouseDownID (3) and
			// the last with LoadedID (16).
			AddNames(_namesLocal);
		}

		#endregion //Constructor

		#region Private Variable

		/// <summary>
		/// Filled on first read of AutoPostBackFlags from the owning WebSplitter and kept for the
		/// life of this object.
		/// </summary>
		private SplitterAutoPostBackFlags _autoPostBack;

		#endregion

		#region ClientSide Events Index

		/// <summary>
		/// The IDs start at 3 and run without gaps to 16, following the base class properties. Each
		/// ID is the base count plus the name's position in _namesLocal, e.g. "Moving" at position
		/// 4 gives 3 + 4 = 7.
		/// </summary>
		private const int SplitterBarMouseDownID = 3;
		
		private const int SplitterBarMouseUpID = 4;
		
		private const int SplitterBarMouseOverID = 5;

		private const int SplitterBarMouseOutID = 6;
		
		private const int SplitterBarMovingID = 7;
		
		private const int SplitterBarPositionChangingID = 8;
		
		private const int SplitterBarPositionChangedID = 9;
		
		private const int CollapseButtonMouseOverID = 10;
		
		private const int CollapseButtonMouseOutID = 11;
		
		private const int CollapsingID = 12;
		
		private const int CollapsedID = 13;
		
		private const int ExpandingID = 14;
		
		private const int ExpandedID = 15;

		/// <summary>
		/// The last local ID. It is one less than NumberOfProperties (17), so slots 0 to 16 are in
		/// use.
		/// </summary>
		private const int LoadedID = 16;


		/// <summary>
		/// This must equal the length of _namesLocal (14) and the span from 3 to 16. Adding an
		/// event means changing this count, NumberOfProperties, a new ID and the names array
		/// together.
		/// </summary>
		private const int NumberOfPropertiesLocal = 14;

		/// <summary>
		/// The number of properties.
		/// </summary>
		protected new const int NumberOfProperties = 17;

		#endregion

		#region Public Properties

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked when the mouse button is pressed over the associated splitter element.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string SplitterBarMouseDown
		{
			get
			{
				return GetProperty(SplitterBarMouseDownID);
			}

			set
			{
				SetProperty(SplitterBarMouseDownID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked when the mouse button is released over the associated splitter element.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string SplitterBarMouseUp
		{
			get
			{
				return GetProperty(SplitterBarMouseUpID);
			}

			set
			{
				SetProperty(SplitterBarMouseUpID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked when the associated splitter element is placed under the mouse.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string SplitterBarMouseOver
		{
			get
			{
				return GetProperty(SplitterBarMouseOverID);
			}
			set
			{
				SetProperty(SplitterBarMouseOverID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked when the mouse leaves the associated splitter element.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		 
		public string SplitterBarMouseOut
		{
			get
			{
				return GetProperty(SplitterBarMouseOutID);
			}

			set
			{
				SetProperty(SplitterBarMouseOutID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked while the associated splitter is being moved. 
		/// The SplitterBarMoving event is raised multiple times, potentially at a very high rate. Use this event only if necessary.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMoving")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		 
		public string SplitterBarMoving
		{
			get
			{
				return GetProperty(SplitterBarMovingID);
			}

			set
			{
				SetProperty(SplitterBarMovingID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked before the bar position is changed.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanging")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		 
		public string SplitterBarPositionChanging
		{
			get
			{
				return GetProperty(SplitterBarPositionChangingID);
			}

			set
			{
				SetProperty(SplitterBarPositionChangingID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked after the bar position is changed.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionEventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanged")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string SplitterBarPositionChanged
		{
			get
			{
				return GetProperty(SplitterBarPositionChangedID);
			}

			set
			{
				SetProperty(SplitterBarPositionChangedID, value);
			}
		}

		/// <summary>
		///<p class="body">When set to the name of a JScript function, the function is invoked when the mouse is over the specified bar's collapse button.</p>
		///</summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string CollapseButtonMouseOver
		{
			get
			{
				return GetProperty(CollapseButtonMouseOverID);
			}
			set
			{
				SetProperty(CollapseButtonMouseOverID, value);
			}
		}

		/// <summary>
		///<p class="body">When set to the name of a JScript function, the function is invoked when the mouse leaves the splitter bar's collapse button.</p>
		///</summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string CollapseButtonMouseOut
		{
			get
			{
				return GetProperty(CollapseButtonMouseOutID);
			}
			set
			{
				SetProperty(CollapseButtonMouseOutID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked when the associated splitter bar is about to be collapsed.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsing")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string Collapsing
		{
			get
			{
				return GetProperty(CollapsingID);
			}
			set
			{
				SetProperty(CollapsingID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked when the associated splitter bar is collapsed.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsed")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string Collapsed
		{
			get
			{
				return GetProperty(CollapsedID);
			}
			set
			{
				SetProperty(CollapsedID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked before the associated splitter bar is expanded.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanding")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string Expanding
		{
			get
			{
				return GetProperty(ExpandingID);
			}
			set
			{
				SetProperty(ExpandingID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked when the associated bar is expanded.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string Expanded
		{
			get
			{
				return GetProperty(ExpandedID);
			}
			set
			{
				SetProperty(ExpandedID, value);
			}
		}

		/// <summary>
		/// <p class="body">When set to the name of a JScript function, the function is invoked once the component is loaded.</p>
		/// </summary>
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
		[LocalizedDescription("LD_SplitterClientEvents_P_Loaded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string Loaded
		{
			get
			{
				return GetProperty(LoadedID);
			}

			set
			{
				SetProperty(LoadedID, value);
			}
		}

		#endregion

		/// <summary>
		/// The owner is read lazily, on first access, instead of in the constructor. The cast
		/// assumes the owner is always a WebSplitter, which the constructor's parameter type
		/// ensures.
		/// </summary>
		private SplitterAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// The cache is set only the first time, so a flags object later swapped on the
				// owner is not seen here.
				if (_autoPostBack == null)
				{
					_autoPostBack = ((WebSplitter)Owner).AutoPostBackFlags;
				}
				return _autoPostBack;
			}
		}

		/// <summary>
		/// Returns the AutoPostBackFlag for the specified client event.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
            // Only the three "after the fact" events can post back: Collapsed, Expanded and
            // SplitterBarPositionChanged. The cancelable "-ing" events and the mouse events always
            // report Off, so a handler can never trigger a postback from them.
            switch (indexOfClientEventName)
            {
                case CollapsedID:
                    return AutoPostBackFlags.Collapsed;
                case ExpandedID:
                    return AutoPostBackFlags.Expanded;
                case SplitterBarPositionChangedID:
                    return AutoPostBackFlags.SplitterBarPositionChanged;

                default:
                    return AutoPostBackFlag.Off;
            }
		}

		/// <summary>
		/// The order must follow the ID constants exactly. Reordering or inserting a name shifts
		/// every later event onto another ID's stored handler.
		/// </summary>
		private static string[] _namesLocal = {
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
	}
}
