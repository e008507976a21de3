using System;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents the client events for the WebDataGrid.
    /// </summary>
    /// <design-time parentTag="Events"/>
    public class GridClientEvents : ClientEventsBase
    {
        /// <summary>
        /// Names are matched to IDs by position: entry n maps to ID n + 3, so "KeyDown" (n = 0) is
        /// ID 3 and "RowRendered" (n = 16) is ID 19. Inserting, removing or reordering an entry
        /// without renumbering the constants below makes the properties and PostBackAction refer to
        /// the wrong events.
        /// </summary>
        private static string[] _namesLocal = {"KeyDown", "KeyPress", "KeyUp", "MouseOver", "MouseOut", "MouseMove", "MouseDown", "MouseUp", "Click", "ContextMenu", "DoubleClick", "DataBinding", "DataBound", "HeaderCheckBoxClicking", "HeaderCheckBoxClicked", "RowRendering", "RowRendered"};		

        /// <summary>
        /// The local IDs start at 3, after the three slots counted in NumberOfProperties (20) but
        /// not in NumberOfPropertiesLocal (17). They run 3 to 19 in the same order as _namesLocal.
        /// </summary>
        private const int KeyDownID = 3;
        private const int KeyPressID = 4;
        private const int KeyUpID = 5;
        private const int MouseOverID = 6;
        private const int MouseOutID = 7;
        private const int MouseMoveID = 8;
        private const int MouseDownID = 9;
        private const int MouseUpID = 10;
        private const int ClickID = 11;
        private const int ContextMenuID = 12;
        private const int DoubleClickID = 13;
        private const int DataBindingID = 14;
        private const int DataBoundID = 15;
        private const int HeaderCheckBoxClickingID = 16;
        private const int HeaderCheckBoxClickedID = 17;
        private const int RowRenderingID = 18;
        private const int RowRenderedID = 19;
        /// <summary>
        /// This must equal the length of _namesLocal (17). With the three slots before KeyDownID it
        /// gives NumberOfProperties, 3 + 17 = 20.
        /// </summary>
        private const int NumberOfPropertiesLocal = 17;        
        /// <summary>
        /// The number of client side event props.
        /// </summary>
        protected const int NumberOfProperties = 20;

        /// <summary>
        /// This is only used internaly. Use the property browser or WebDataGrid.ClientEvents
        /// to set these.
        /// </summary>
        protected internal GridClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // The grid's names are registered once, here, in the order of _namesLocal, which is
            // the order the ID constants assume.
            this.AddNames(_namesLocal);
        }    

        #region Properties

        #region OnKeyDown
        /// <summary>
        /// Gets/sets the event is triggered when the user presses a key down.
        /// </summary>		
        /// <remarks>
        /// It is similar to the W3C onkeydown event.
        /// This event never causes a postback.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.BrowserEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsKeyDown")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string KeyDown
        {
            // Every event property reads and writes its script through the shared ID table, so the
            // ID chosen here decides which event name this value belongs to.
            get { return this.GetProperty(KeyDownID); }
            set { this.SetProperty(KeyDownID, value); }
        }
        #endregion // OnKeyDown      
  
        #region OnKeyPress
        /// <summary>
        /// Gets/sets the event is triggered when a key is pressed.
        /// </summary>		
        /// <remarks>
        /// It is similar to the W3C onkeypress event.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.BrowserEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsKeyPress")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string KeyPress
        {
            get { return this.GetProperty(KeyPressID); }
            set { this.SetProperty(KeyPressID, value); }
        }
        #endregion //OnKeyPress
        
        #region OnKeyUp
        /// <summary>
        /// Gets/sets the event is triggered when the user releases a key.
        /// </summary>		
        /// <remarks>        
        /// It is similar to the W3C onkeyup event.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.BrowserEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsKeyUp")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string KeyUp
        {
            get { return this.GetProperty(KeyUpID); }
            set { this.SetProperty(KeyUpID, value); }
        }
        #endregion // OnKeyUp
        #region OnMouseOver
        /// <summary>
        /// Gets/sets the event is triggered when the mouse enters the web grid
        /// </summary>
        /// <remarks>
        /// It is similar to the W3C onmouseover event.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.ItemEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseOver")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string MouseOver
        {
            // The mouse, click and context menu handlers are declared with ItemEventArgs, while
            // the key handlers use BrowserEventArgs.
            get { return this.GetProperty(MouseOverID); }
            set { this.SetProperty(MouseOverID, value); }
        }
        #endregion //OnMouseOver

        #region OnMouseOut
        /// <summary>
        /// Gets/sets the event is triggered when the mouse exits the web grid
        /// </summary>
        /// <remarks>
        /// It is similar to the W3C onmouseout event.
        /// </remarks>        
        /// <seealso cref="Infragistics.Web.UI.ItemEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsMouseOut")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string MouseOut
        {
            get { return this.GetProperty(MouseOutID); }
            set { this.SetProperty(MouseOutID, value); }
        }
        #endregion //OnMouseOut

        #region OnMouseMove
        /// <summary>
        /// Gets/sets the event is triggered when the mouse moves over the web grid
        /// </summary>
        /// <remarks>
        /// It is similar to the W3C onmousemove event.
        /// </remarks>                      
        /// <seealso cref="Infragistics.Web.UI.ItemEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsMouseMove")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string MouseMove
        {
            get { return this.GetProperty(MouseMoveID); }
            set { this.SetProperty(MouseMoveID, value); }
        }
        #endregion //OnMouseMove

        #region OnMouseDown
        /// <summary>
        /// Gets/sets the event is triggered when a mouse button is pressed down over the web grid.
        /// </summary>
        /// <remarks>
        /// It is similar to the W3C onmousedown event.
        /// </remarks>        
        /// <seealso cref="Infragistics.Web.UI.ItemEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsMouseDown")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string MouseDown
        {
            get { return this.GetProperty(MouseDownID); }
            set { this.SetProperty(MouseDownID, value); }
        }
        #endregion //OnMouseDown

        #region OnMouseUp
        /// <summary>
        /// Gets/sets the event is triggered when the mouse button is released.
        /// </summary>								
        /// <remarks>
        /// It is similar to the W3C onmouseup event.
        /// </remarks>        
        /// <seealso cref="Infragistics.Web.UI.ItemEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsMouseUp")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string MouseUp
        {
            get { return this.GetProperty(MouseUpID); }
            set { this.SetProperty(MouseUpID, value); }
        }
        #endregion //OnMouseUp

        #region OnContextMenu
        /// <summary>
        /// Gets/sets the event is triggered before the mouse context menu is displayed.
        /// </summary>
        /// <remarks>
        /// It is similar to the W3C oncontextmenu event.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.ItemEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsContextMenu")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string ContextMenu
        {
			// ContextMenuID is 12 and ClickID is 11, matching the order "Click", "ContextMenu" in
			// _namesLocal, although the properties appear in the reverse order.
			get { return this.GetProperty(ContextMenuID); }
            set { this.SetProperty(ContextMenuID, value); }
        }
        #endregion //OnContextMenu

        #region OnClick
        /// <summary>
        /// Gets/sets the event is triggered when the left mouse button is clicked over the web grid
        /// </summary>
        /// <remarks>
        /// It is similar to the W3C onclick event.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.ItemEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsClick")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string Click
        {
			get { return this.GetProperty(ClickID); }
            set { this.SetProperty(ClickID, value); }
        }
        #endregion //OnClick

        #region OnDoubleClick
        /// <summary>
        /// Gets/sets the event is triggered when the mouse is double clicked over the web grid
        /// </summary>
        /// <remarks>
        /// It is similar to the W3C ondblclick event.
        /// </remarks>       
        /// <seealso cref="Infragistics.Web.UI.ItemEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [LocalizedDescription("LD_CV_GridEventsDoubleClick")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string DoubleClick
        {
			get { return this.GetProperty(DoubleClickID); }
            set { this.SetProperty(DoubleClickID, value); }
        }
        #endregion //OnDoubleClick
		
        #region DataBinding
        /// <summary>
        /// Gets/sets the event is triggered right before the data is bound to the grid.
        /// </summary>
        /// <remarks>
        /// This event can be cancelled which will prevent the data from binding.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.CancelEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsDataBinding")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string DataBinding
        {
			// DataBinding is declared with CancelEventArgs, so a handler can stop the binding.
			// DataBound declares only a sender.
			get { return this.GetProperty(DataBindingID); }
            set { this.SetProperty(DataBindingID, value); }
        }
        #endregion //DataBinding

        #region DataBound
        /// <summary>
        /// Gets/sets the event is triggered right after the data is bound to the grid.
        /// </summary>
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsDataBound")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string DataBound
        {
			get { return this.GetProperty(DataBoundID); }
            set { this.SetProperty(DataBoundID, value); }
        }
        #endregion //DataBound

        #region HeaderCheckBoxClicking
        /// <summary>
        /// Gets/sets the event is triggered before a header check box is clicked.  
        /// </summary>
        /// <remarks>
        /// This client event can be cancelled.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        /// <seealso cref="HeaderCheckBoxClicked" />
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
        [SwitchToDesignView(true)]
        public string HeaderCheckBoxClicking
        {
			// Clicking is declared with CancelHeaderCheckBoxEventArgs and Clicked with
			// HeaderCheckBoxEventArgs. Only the Clicked ID has its own postback rule in
			// PostBackAction.
			get { return this.GetProperty(HeaderCheckBoxClickingID); }
            set { this.SetProperty(HeaderCheckBoxClickingID, value); }
        }
        #endregion //HeaderCheckBoxClicking

        #region HeaderCheckBoxClicked
        /// <summary>
        /// Gets/sets the event is triggered after a header checkbox is clicked.
        /// </summary>
        /// <remarks>
        /// A postback is raised only when the grid's AutoPostBackFlags.HeaderCheckBoxChecked is set;
        /// it is asynchronous when Ajax is enabled on the grid and a full postback otherwise.
        /// </remarks>
        /// <seealso cref="Infragistics.Web.UI.HeaderCheckBoxEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        /// <seealso cref="HeaderCheckBoxClicking" />
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string HeaderCheckBoxClicked
        {
			get { return this.GetProperty(HeaderCheckBoxClickedID); }
            set { this.SetProperty(HeaderCheckBoxClickedID, value); }
        }
        #endregion //HeaderCheckBoxClicked

        #region RowRendering
        /// <summary>
        /// Gets/sets the event is triggered before a row is rendered.
        /// </summary>
        /// <seealso cref="Infragistics.Web.UI.RowRenderingEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsRowRendering")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string RowRendering
        {
            // RowRendering and RowRendered use the last two IDs, 18 and 19. A new event added
            // after them needs ID 20 and an updated count.
            get { return this.GetProperty(RowRenderingID); }
            set { this.SetProperty(RowRenderingID, value); }
        }
        #endregion

        #region RowRendered
        /// <summary>
        /// Gets/sets the event is fired after a row has been rendered by the web grid. 
        /// </summary>
        /// <seealso cref="Infragistics.Web.UI.RowRenderedEventArgs" />
        /// <seealso cref="Infragistics.Web.UI.WebDataGrid" />
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsRowRendered")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string RowRendered
        {
            get { return this.GetProperty(RowRenderedID); }
            set { this.SetProperty(RowRenderedID, value); }
        }
        #endregion //RowRendered
        #endregion //Properties


        /// <summary>
        /// Determines the postback action for the client event at the given index.
        /// </summary>
        /// <param name="indexOfClientEventName">The index of the client event.</param>
        /// <returns>The postback action for the event.</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Key-down is forced Off whatever the base class would choose, so this event never
            // posts back.
            if (indexOfClientEventName == KeyDownID)
                return AutoPostBackFlag.Off;
            // The header checkbox click has its own rule. Every other event, KeyPress and KeyUp
            // included, falls through to the base decision.
            if (indexOfClientEventName == HeaderCheckBoxClickedID)
            {
                // The cast is sound as long as Owner is the WebDataGrid passed to the constructor.
                // If the grid's HeaderCheckBoxChecked flag is off, there is no postback at all,
                // even with Ajax enabled.
                if (!((WebDataGrid)this.Owner).AutoPostBackFlags.HeaderCheckBoxChecked) return AutoPostBackFlag.Off;
                // This check is reached only when the flag is set. Without Ajax the click posts
                // the whole page back, and with Ajax it posts back asynchronously.
                if (!((WebDataGrid)this.Owner).EnableAjax) return AutoPostBackFlag.On;
                return AutoPostBackFlag.Async;
            }
            // Events with no rule here, including the three slots before KeyDownID, get the base
            // class's postback action.
            return base.PostBackAction(indexOfClientEventName);
        } 
    }
}
