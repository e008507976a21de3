using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.LayoutControls
{
    /// <summary>
    /// Represents a class that describes all client-side events for the WebSplitter control.
    /// </summary>
    public class SplitterClientEvents : ClientEventsBase
    {
        #region Member Variables

        // Splitter
        private const int SplitterBarMouseDownID = 3;
        /// <summary>
        /// The IDs run on from 3 and stay in this order because each one must match the position of
        /// its name in _namesLocal once the base class has appended those names after its own
        /// entries. For example, SplitterBarMouseDownID is 3 and "SplitterBarMouseDown" is the
        /// first local name.
        /// </summary>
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
        private const int LoadedID = 16;

        /// <summary>
        /// This list holds one name per ID from 3 to 16, in the same order. Adding, removing or
        /// reordering an entry here without changing the IDs to match would send every later
        /// event's script to the wrong property.
        /// </summary>
        private static string[] _namesLocal = new string[]{"SplitterBarMouseDown",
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

        /// <summary>
        /// This equals the length of _namesLocal, which is 14 names for IDs 3 through 16. It has to
        /// change whenever an event is added or removed.
        /// </summary>
        private const int NumberOfPropertiesLocal = 14;

        /// <summary>
        /// Number of base class properties + number of properties defined in this class 
        /// </summary>
        protected const int NumberOfProperties = 17;

        /// <summary>
        /// This stays null until it is first read. At that point the owning splitter's flags object
        /// is cached here and reused for all later reads.
        /// </summary>
        private SplitterAutoPostBackFlags _autoPostBack = null;

        #endregion

        #region Constructor

        /// <summary>
		/// Initializes a new instance of the <see cref="SplitterClientEvents"/> class.
		/// </summary>
		/// <param name="owner">WebSplitter that owns these client side events</param>
		/// <param name="trackViewState">Determines if object should start recording state changes</param>
		protected internal SplitterClientEvents( WebSplitter owner, bool trackViewState )
            : base( owner, trackViewState )
        {
			// The local names are registered here, once per instance, after the base constructor
			// has set up its own entries. That order is what lets the IDs from 3 onward line up
			// with these names.
			AddNames( _namesLocal );
        }

        #endregion
        
        #region Properties

        #region Public Properties 

        #region SplitterBarMouseDown Property

        /// <summary>
		/// Gets or sets the client-side script that executes on splitter bar mouse down.
		/// </summary>
		/// <value>The SplitterBarMouseDown.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseDown")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string SplitterBarMouseDown
        {
			// Every event property has the same shape: the script text is stored and read by its
			// numeric ID. A property paired with the wrong ID would silently read and write
			// another event's script.
			get { return this.GetProperty( SplitterBarMouseDownID ); }
			set { this.SetProperty( SplitterBarMouseDownID, value ); }
        }
       
        #endregion

        #region SplitterBarMouseUp Property

        /// <summary>
		/// Gets or sets the client-side script that executes on splitter bar mouse up.
		/// </summary>
		/// <value>The SplitterBarMouseUp.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseUp")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string SplitterBarMouseUp
        {
			get { return this.GetProperty( SplitterBarMouseUpID ); }
			set { this.SetProperty( SplitterBarMouseUpID, value ); }
        }

        #endregion

        #region SplitterBarMouseOver Property

        /// <summary>
		/// Gets or sets the client-side script that executes on splitter bar mouse over.
		/// </summary>
		/// <value>The SplitterBarMouseOver.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOver")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string SplitterBarMouseOver
        {
			get { return this.GetProperty( SplitterBarMouseOverID ); }
			set { this.SetProperty( SplitterBarMouseOverID, value ); }
        }
        #endregion

        #region SplitterBarMouseOut Property

        /// <summary>
		/// Gets or sets the client-side script that executes on splitter bar mouse out.
		/// </summary>
		/// <value>The SplitterBarMouseOut.</value>

		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMouseOut")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string SplitterBarMouseOut
        {
			get { return this.GetProperty( SplitterBarMouseOutID ); }
			set { this.SetProperty( SplitterBarMouseOutID, value ); }
        }
        #endregion

        #region SplitterBarMoving Property

        /// <summary>
		/// Gets or sets the client-side script that executes on splitter bar move.
		/// </summary>
		/// <value>The SplitterBarMoving.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarMoving")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string SplitterBarMoving
        {
			// The moving and position-changing events receive cancelable event arguments, so
			// client script can stop the bar from moving.
			get { return this.GetProperty( SplitterBarMovingID ); }
			set { this.SetProperty( SplitterBarMovingID, value ); }
        }
       
        #endregion

        #region SplitterBarPositionChanging Property

		/// <summary>
		/// Gets or sets the client-side script that executes on splitter bar position changing.
		/// </summary>
		/// <value>The SplitterBarPositionChanging.</value>
		/// <remarks>
		/// You can use this event to stop moving bar procedure. This provides additional flexibility to the <see cref="SplitterPane.MinSize"/> and 
		/// <see cref="SplitterPane.MaxSize"/> properies. You can use it with caution, however, since it is possible to set pane size to bigger then 
		/// controls client width - in that case control will create vertical scrollbar, so the actual positions of panes will be different then 
		/// the once user have set.
		/// </remarks>
        [LocalizedDescription("LD_SplitterClientEvents_P_SplitterBarPositionChanging")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionCancelEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string SplitterBarPositionChanging
        {
			// Script here can allow pane sizes beyond MinSize and MaxSize. That can make the
			// control add a scrollbar, so the final pane positions differ from the ones that were
			// requested.
			get { return this.GetProperty( SplitterBarPositionChangingID ); }
			set { this.SetProperty( SplitterBarPositionChangingID, value ); }
        }
       
        #endregion

        #region SplitterBarPositionChanged Property

        /// <summary>
		/// Gets or sets the client-side script that executes on splitter bar position changed.
		/// </summary>
		/// <value>The SplitterBarPositionChanged.</value>
		[LocalizedDescription( "LD_SplitterClientEvents_P_SplitterBarPositionChanged" )]
        [ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterBarPositionEventArgs" )]
		[SwitchToDesignView( true )]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string SplitterBarPositionChanged
        {
			get { return this.GetProperty( SplitterBarPositionChangedID ); }
			set { this.SetProperty( SplitterBarPositionChangedID, value ); }
        }
        #endregion

        #region CollapseButtonMouseOver Property

        /// <summary>
		/// Gets or sets the client-side script that executes on collapse button move over.
		/// </summary>
		/// <value>The CollapseButtonMouseOver.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOver")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string CollapseButtonMouseOver
        {
			get { return this.GetProperty( CollapseButtonMouseOverID ); }
			set { this.SetProperty( CollapseButtonMouseOverID, value ); }
        }
        #endregion

        #region CollapseButtonMouseOut Property

        /// <summary>
		/// Gets or sets the client-side script that executes on collapse button mouse out.
		/// </summary>
		/// <value>The CollapseButtonMouseOut.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_CollapseButtonMouseOut")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string CollapseButtonMouseOut
        {
			get { return this.GetProperty( CollapseButtonMouseOutID ); }
			set { this.SetProperty( CollapseButtonMouseOutID, value ); }
        }
        #endregion

        #region Collapsing Property

        /// <summary>
		/// Gets or sets the client-side script that executes when pane is about to collapse.
		/// </summary>
		/// <value>The Collapsing.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsing")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string Collapsing
        {
			get { return this.GetProperty( CollapsingID ); }
			set { this.SetProperty( CollapsingID, value ); }
        }
        #endregion

        #region Collapsed Property

        /// <summary>
		/// Gets or sets the client-side script that executes after pane has collapsed.
		/// </summary>
		/// <value>The Collapsed.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_Collapsed")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string Collapsed
        {
			get { return this.GetProperty( CollapsedID ); }
			set { this.SetProperty( CollapsedID, value ); }
        }
        #endregion

        #region Expanding Property

        /// <summary>
		/// Gets or sets the client-side script that executes when pane is about to expand.
		/// </summary>
		/// <value>The Expanding.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanding")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateCancelEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string Expanding
        {
			get { return this.GetProperty( ExpandingID ); }
			set { this.SetProperty( ExpandingID, value ); }
        }
        #endregion

        #region Expanded Property

        /// <summary>
		/// Gets or sets the client-side script that executes after pane has expanded.
		/// </summary>
		/// <value>The Expanded.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_Expanded")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.SplitterCollapsedStateEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        public string Expanded
        {
			get { return this.GetProperty( ExpandedID ); }
			set { this.SetProperty( ExpandedID, value ); }
        }
        #endregion

        #region Loaded Property			

        /// <summary>
		/// Gets or sets the client-side script that executes when splitter is loaded.
		/// </summary>
		/// <value>The Loaded client-side event.</value>
		[LocalizedDescription("LD_SplitterClientEvents_P_Loaded")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSplitter", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
		[SwitchToDesignView( true )]
        [System.ComponentModel.Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		public string Loaded
        {
			get { return this.GetProperty( LoadedID ); }
			set { this.SetProperty( LoadedID, value ); }
        }
        #endregion

        /// <summary>
        /// This is read only from PostBackAction. It assumes Owner is a WebSplitter, which the
        /// constructor's parameter type ensures.
        /// </summary>
        private SplitterAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
                if ( _autoPostBack == null )
                {
                    // The flags object is taken from the owner once, so later changes go through
                    // that same shared object.
                    _autoPostBack = ( (WebSplitter)Owner ).AutoPostBackFlags;
                }
                return _autoPostBack;
            }

        }

        #endregion

        #endregion

        #region Methods

		#region Protected Methods

		#region PostBackAction

		/// <summary>
		/// Returns an <see cref="AutoPostBackFlag"/> value indicating if the desired client event will cause an ASP.NET PostBack.
		/// </summary>
		/// <param name="indexOfClientEventName">Index of the client event</param>
		/// <returns>
		/// 	<newpara>
		/// <see cref="AutoPostBackFlag.On"/>, if this event will automatically result in a postback for this control</newpara>
		/// 	<newpara>
		/// <see cref="AutoPostBackFlag.Off"/>, if this event will never result in a postback for this control</newpara>
		/// 	<newpara>
		/// <see cref="AutoPostBackFlag.Enabled"/>, if this event's ability to cause postbacks is controlled by the auto postback settings of the owning splitter
		/// </newpara>
		/// </returns>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only the three completed-action events can cause a postback, and their setting comes
			// from the owner's flags. Every other event, including the cancelable "-ing" events
			// and the mouse events, always returns Off.
			switch ( indexOfClientEventName )
			{
				case SplitterBarPositionChangedID:
                    return AutoPostBackFlags.SplitterBarPositionChanged;
                case CollapsedID:
                    return AutoPostBackFlags.Collapsed;
				case ExpandedID:
                    return AutoPostBackFlags.Expanded;
				// This branch also covers IDs below 3, which belong to the base class. Those
				// always report Off from this override.
				default:
					return AutoPostBackFlag.Off;
			}
		}

		#endregion

		#endregion

		#endregion
    }
}
