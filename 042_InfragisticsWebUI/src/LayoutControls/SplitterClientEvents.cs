using System;
using System.ComponentModel;
using System.Drawing.Design;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
    /// Defines clientside events for Web splitter control.
	/// </summary>
	public class SplitterClientEvents : ClientEventsBase
	{
		/// <summary>
		/// Each event ID is an offset past the base class's own property slots, so the two ranges
		/// never collide. The order of these offsets must match the order of names in _namesLocal,
		/// because AddNames maps position to event name.
		/// </summary>
		private const int SplitterBarMouseDownID = ClientEventsBase.NumberOfProperties + 0;
		private const int SplitterBarMouseUpID = ClientEventsBase.NumberOfProperties + 1;
		private const int SplitterBarMouseOverID = ClientEventsBase.NumberOfProperties + 2;
		private const int SplitterBarMouseOutID = ClientEventsBase.NumberOfProperties + 3;
		private const int SplitterBarMovingID = ClientEventsBase.NumberOfProperties + 4;
		private const int SplitterBarPositionChangingID = ClientEventsBase.NumberOfProperties + 5;
		private const int SplitterBarPositionChangedID = ClientEventsBase.NumberOfProperties + 6;
		private const int CollapseButtonMouseOverID = ClientEventsBase.NumberOfProperties + 7;
		private const int CollapseButtonMouseOutID = ClientEventsBase.NumberOfProperties + 8;
		private const int CollapsingID = ClientEventsBase.NumberOfProperties + 9;
		private const int CollapsedID = ClientEventsBase.NumberOfProperties + 10;
		private const int ExpandingID = ClientEventsBase.NumberOfProperties + 11;
		private const int ExpandedID = ClientEventsBase.NumberOfProperties + 12;
		private const int LoadedID = ClientEventsBase.NumberOfProperties + 13;

		/// <summary>
		/// Must equal the number of local IDs above and the length of _namesLocal. Adding an event
		/// means raising this count, adding an ID at the next offset and appending its name at the
		/// same position.
		/// </summary>
		private const int NumberOfPropertiesLocal = 14;
		/// <summary>
		/// Hides the base constant so that a class deriving from this one can start its own IDs
		/// after the 14 splitter events. For example, with a base count of N, a subclass's first ID
		/// would be N + 14.
		/// </summary>
		protected new const int NumberOfProperties = ClientEventsBase.NumberOfProperties + SplitterClientEvents.NumberOfPropertiesLocal;

		/// <summary>
		/// Cached on first read from the owning WebSplitter and then reused for the lifetime of
		/// this object.
		/// </summary>
		private SplitterAutoPostBackFlags _autoPostBack;
		
		/// <summary>
		/// The owner is expected to be a WebSplitter, because AutoPostBackFlags casts Owner to that
		/// type.
		/// </summary>
		internal protected SplitterClientEvents( WebSplitter owner, bool trackViewState )
			: base( owner, trackViewState )
		{

			// Registers the local event names after the base names, so that each ID maps to a name
			// by its position.
			this.AddNames( _namesLocal );
		}

		
		/// <summary>
		/// Sets the client side script to execute when the user presses the mouse button down over the splitter bar.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>SplitterBarMouseDown</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is an empty value as this event does not report any event arguments.
        /// </p>       
		/// </remarks>
		/// <seealso cref="SplitterBarMouseUp"/>
		/// <seealso cref="SplitterBarMouseOver"/>
		/// <seealso cref="SplitterBarMouseOut"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[SwitchToDesignView(true)]
		public string SplitterBarMouseDown
		{
			// Returns the client script handler stored under this event's slot. The handler is the
			// empty string when it has not been set.
			get
			{
				return this.GetProperty( SplitterBarMouseDownID );
			}
			set
			{
				// Stored in the slot that the base class tracks. Whether the value survives a
				// round trip depends on the trackViewState passed to the constructor.
				this.SetProperty( SplitterBarMouseDownID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the user releases the mouse button up over the splitter bar.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>SplitterBarMouseUp</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is an empty value as this event does not report any event arguments.
        /// </p>       
		/// </remarks>
		/// <seealso cref="SplitterBarMouseDown"/>
		/// <seealso cref="SplitterBarMouseOver"/>
		/// <seealso cref="SplitterBarMouseOut"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[SwitchToDesignView(true)]
		public string SplitterBarMouseUp
		{
			// Reads the handler stored under the SplitterBarMouseUp slot.
			get
			{
				return this.GetProperty( SplitterBarMouseUpID );
			}
			set
			{
				this.SetProperty( SplitterBarMouseUpID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the mouse pointer is moved over the splitter bar.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>SplitterBarMouseOver</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is an empty value as this event does not report any event arguments.
        /// </p>       
		/// </remarks>
		/// <seealso cref="SplitterBarMouseUp"/>
		/// <seealso cref="SplitterBarMouseDown"/>
		/// <seealso cref="SplitterBarMouseOut"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[SwitchToDesignView(true)]
		public string SplitterBarMouseOver
		{
			// Reads the handler stored under the SplitterBarMouseOver slot.
			get
			{
				return this.GetProperty( SplitterBarMouseOverID );
			}
			set
			{
				this.SetProperty( SplitterBarMouseOverID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the mouse pointer is moved out of the splitter bar.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>SplitterBarMouseOut</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is an empty value as this event does not report any event arguments.
        /// </p>       
		/// </remarks>
		/// <seealso cref="SplitterBarMouseUp"/>
		/// <seealso cref="SplitterBarMouseDown"/>
		/// <seealso cref="SplitterBarMouseOver"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOut")]
		[DefaultValue("")]		
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[SwitchToDesignView(true)]
		public string SplitterBarMouseOut
		{
			// Reads the handler stored under the SplitterBarMouseOut slot.
			get
			{
				return this.GetProperty( SplitterBarMouseOutID );
			}
			set
			{
				this.SetProperty( SplitterBarMouseOutID, value );
			}
		}
		
		/// <summary>
		/// Sets the client side script to execute when the mouse pointer is being moved over the splitter bar.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>SplitterBarMoving</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is instance of the <see cref="SplitterBarPositionCancelEventArgs"/> class and contains factual information about this event. 
        /// </p>       
		/// </remarks>
		/// <seealso cref="SplitterBarMouseUp"/>
		/// <seealso cref="SplitterBarMouseDown"/>
		/// <seealso cref="SplitterBarMouseOver"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMoving")]
		[DefaultValue("")]	
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs" } )]
		[SwitchToDesignView(true)]
		public string SplitterBarMoving
		{
			// Reads the handler stored under the SplitterBarMoving slot. Its event arguments are
			// cancellable.
			get
			{
				return this.GetProperty( SplitterBarMovingID );
			}
			set
			{
				this.SetProperty( SplitterBarMovingID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the position of the splitter bar is changing.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>SplitterBarPositionChanging</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is instance of the <see cref="SplitterBarPositionCancelEventArgs"/> class and contains factual information about this event. 
        /// </p>       
		/// </remarks>
		/// <seealso cref="SplitterBarPositionChanged"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanging")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs" } )]
		[SwitchToDesignView(true)]
		public string SplitterBarPositionChanging
		{
			// Reads the handler stored under the SplitterBarPositionChanging slot. Its event
			// arguments are cancellable.
			get
			{
				return this.GetProperty( SplitterBarPositionChangingID );
			}
			set
			{
				this.SetProperty( SplitterBarPositionChangingID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the position of the splitter bar has been changed.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>SplitterBarPositionChanged</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is instance of the <see cref="SplitterBarPositionEventArgs"/> class and contains factual information about this event. 
        /// </p>       
		/// </remarks>
		/// <seealso cref="SplitterBarPositionChanging"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanged")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionEventArgs" } )]
		[SwitchToDesignView(true)]
		public string SplitterBarPositionChanged
		{
			// This is one of only three events that PostBackAction can map to a server round trip.
			get
			{
				return this.GetProperty( SplitterBarPositionChangedID );
			}
			set
			{
				this.SetProperty( SplitterBarPositionChangedID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the mouse pointer is moved over the collapse/expand button.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>CollapseButtonMouseOver</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is an empty value as this event does not report any event arguments.
        /// </p>       
		/// </remarks>
		/// <seealso cref="Collapsing"/>
		/// <seealso cref="Expanding"/>
		/// <seealso cref="CollapseButtonMouseOut"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[SwitchToDesignView(true)]
		public string CollapseButtonMouseOver
		{
			// Reads the handler stored under the CollapseButtonMouseOver slot.
			get
			{
				return this.GetProperty( CollapseButtonMouseOverID );
			}
			set
			{
				this.SetProperty( CollapseButtonMouseOverID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the mouse pointer is moved out of the collapse/expand button.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>CollapseButtonMouseOut</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is an empty value as this event does not report any event arguments.
        /// </p>       
		/// </remarks>
		/// <seealso cref="Collapsing"/>
		/// <seealso cref="Expanding"/>
		/// <seealso cref="CollapseButtonMouseOver"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[SwitchToDesignView(true)]
		public string CollapseButtonMouseOut
		{
			// Reads the handler stored under the CollapseButtonMouseOut slot.
			get
			{
				return this.GetProperty( CollapseButtonMouseOutID );
			}
			set
			{
				this.SetProperty( CollapseButtonMouseOutID, value );
			}
		}
		
		/// <summary>
		/// Sets the client side script to execute when the splitter is collapsing.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>Collapsing</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is instance of the <see cref="SplitterCollapsedStateCancelEventArgs"/> class and contains factual information about this event.
        /// </p>       
		/// </remarks>
		/// <seealso cref="Collapsed"/>
		/// <seealso cref="CollapseButtonMouseOver"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsing")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs" } )]
		[SwitchToDesignView(true)]
		public string Collapsing
		{
			// Reads the handler stored under the Collapsing slot. Its event arguments are
			// cancellable.
			get
			{
				return this.GetProperty( CollapsingID );
			}
			set
			{
				this.SetProperty( CollapsingID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the splitter has been collapsed.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>Collapsed</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is instance of the <see cref="SplitterCollapsedStateEventArgs"/> class and contains factual information about this event.
        /// </p>       
		/// </remarks>
		/// <seealso cref="Collapsing"/>
		/// <seealso cref="CollapseButtonMouseOver"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsed")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs" } )]
		[SwitchToDesignView(true)]
		public string Collapsed
		{
			// PostBackAction can map this event to a server round trip through the owner's
			// Collapsed flag.
			get
			{
				return this.GetProperty( CollapsedID );
			}
			set
			{
				this.SetProperty( CollapsedID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the splitter is expanding.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>Expanding</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is instance of the <see cref="SplitterCollapsedStateCancelEventArgs"/> class and contains factual information about this event.
        /// </p>       
		/// </remarks>
		/// <seealso cref="Expanded"/>
		/// <seealso cref="CollapseButtonMouseOver"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanding")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs" } )]
		[SwitchToDesignView(true)]
		public string Expanding
		{
			// Reads the handler stored under the Expanding slot. Its event arguments are
			// cancellable.
			get
			{
				return this.GetProperty( ExpandingID );
			}
			set
			{
				this.SetProperty( ExpandingID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the splitter has been expanded.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>Expanded</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is instance of the <see cref="SplitterCollapsedStateEventArgs"/> class and contains factual information about this event.
        /// </p>       
		/// </remarks>
		/// <seealso cref="Expanding"/>
		/// <seealso cref="CollapseButtonMouseOver"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs" } )]
		[SwitchToDesignView(true)]
		public string Expanded
		{
			// PostBackAction can map this event to a server round trip through the owner's
			// Expanded flag.
			get
			{
				return this.GetProperty( ExpandedID );
			}
			set
			{
				this.SetProperty( ExpandedID, value );
			}
		}

		/// <summary>
		/// Sets the client side script to execute when the splitter is fully loaded.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the <b>Loaded</b> property is set to 
        /// an empty string and no script is executed.</p>
		/// <p class="body">The syntax to follow is:</p>
		/// <p class="code">function <i>functionName</i>( sender, eventArgs )	</p>
		/// <p class="body">
        /// Where the <i>functionName</i> is the name of the client function and defined at the client side. <br/>
        /// The sender parameter is the WebSplitter control which this event is occured. <br/>
        /// The eventArgs parameter is an empty value as this event does not report any event arguments.
        /// </p>       
		/// </remarks>
		/// <seealso cref="Expanded"/>
		/// <seealso cref="Collapsed"/>
		[LocalizedDescription("LD_SplitterClientEvents_P_Loaded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs" } )]
		[SwitchToDesignView(true)]
		public string Loaded
		{
			// Reads the handler stored under the Loaded slot. This event never triggers a
			// postback, because PostBackAction returns Off for it.
			get
			{
				return this.GetProperty( LoadedID );
			}
			set
			{
				this.SetProperty( LoadedID, value );
			}
		}

        /// <summary>
        /// The flags are read lazily from the owner instead of in the constructor. A flags object
        /// that the owner creates after this object is built is still picked up on first use.
        /// </summary>
        private SplitterAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// A null check like this only works if SplitterAutoPostBackFlags is a reference
				// type.
				if( _autoPostBack == null )
					_autoPostBack = ((WebSplitter)Owner).AutoPostBackFlags;
				
				return _autoPostBack;
			}
		}

		/// <summary>
		/// Called with an event's ID to decide whether firing it on the client should also post
		/// back to the server.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only the three completed-state events are mapped here. Every "-ing", mouse and load
			// event falls through to Off, so it always stays client-only.
			switch ( indexOfClientEventName )
			{
				case CollapsedID: return this.AutoPostBackFlags.Collapsed;
				case ExpandedID: return this.AutoPostBackFlags.Expanded;
				case SplitterBarPositionChangedID: return this.AutoPostBackFlags.SplitterBarPositionChanged;
				// Off also covers the IDs that belong to the base class.
				default: return AutoPostBackFlag.Off;
			}
		}
		
		/// <summary>
		/// Every name here must sit at the position matching its ID offset above. For example,
		/// "Collapsed" is at index 10, matching CollapsedID = base + 10. Reordering the names
		/// without reordering the IDs would attach handlers to the wrong events.
		/// </summary>
		private static string[] _namesLocal  = new String[]
			{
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
