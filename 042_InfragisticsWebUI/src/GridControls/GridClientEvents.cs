/*
 * Holds the names of the client-side script functions that a WebDataGrid runs for its browser
 * events, such as keyboard, mouse, data binding, header check box and row rendering events. Each
 * event has a fixed integer ID, and its string property reads and writes through the base class's
 * GetProperty and SetProperty under that ID. The constructor passes the local event names to the
 * base class through AddNames. PostBackAction decides, per event ID, whether the event posts back
 * to the server. For the header check box event, that choice reads the owning grid's
 * AutoPostBackFlags and EnableAjax at call time.
 */
using System;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Adds the grid's own events to the ones the base class already holds, so the grid sees both
    /// sets under one object.
    /// </summary>
    public class GridClientEvents : ClientEventsBase
    {
        #region Private Data

        /// <summary>
        /// The position of each name matches its ID in the constants below, offset by 3. For
        /// example, "Click" is at index 8 and ClickID is 0x0b, which is 11. To add or move a name,
        /// change the array and the constants together. The order of the property regions lower in
        /// the class does not matter, which is why ContextMenu can sit before Click there.
        /// </summary>
        private static string[] _namesLocal = new string[] {
            "KeyDown"                 ,
            "KeyPress"                ,
            "KeyUp"                   ,
            "MouseOver"               ,
            "MouseOut"                ,
            "MouseMove"               ,
            "MouseDown"               ,
            "MouseUp"                 ,
            "Click"                   ,
            "ContextMenu"             ,
            "DoubleClick"             ,
            "DataBinding"             ,
            "DataBound"               ,
            "HeaderCheckBoxClicking"  , 
            "HeaderCheckBoxClicked"   ,
            "RowRendering"            ,
            "RowRendered"             ,
        };

        /// <summary>
        /// The IDs run without gaps from 0x03 to 0x13, one per entry in _namesLocal. The count
        /// below depends on this unbroken range.
        /// </summary>
        const int KeyDownID                 = 0x03;
        const int KeyPressID                = 0x04;
        const int KeyUpID                   = 0x05;
        const int MouseOverID               = 0x06;
        const int MouseOutID                = 0x07;
        const int MouseMoveID               = 0x08;
        const int MouseDownID               = 0x09;
        const int MouseUpID                 = 0x0a;
        const int ClickID                   = 0x0b;
        const int ContextMenuID             = 0x0c;
        const int DoubleClickID             = 0x0d;
        const int DataBindingID             = 0x0e;
        const int DataBoundID               = 0x0f;
        const int HeaderCheckBoxClickingID  = 0x10;
        const int HeaderCheckBoxClickedID   = 0x11;
        const int RowRenderingID            = 0x12;
        const int RowRenderedID             = 0x13;
        /// <summary>
        /// The count is worked out from the first and last IDs: 0x13 - 0x03 + 1 = 19 - 3 + 1 = 17,
        /// which equals the 17 names in _namesLocal. A new event added after RowRendered needs ID
        /// 0x14, and this line must then use that new last ID.
        /// </summary>
        const int NumberOfPropertiesLocal   = RowRenderedID - KeyDownID + 1 ;
        /// <summary>
        /// The total is the 17 local events plus the base class's own count. It is protected so
        /// that a derived class can number its events after this total.
        /// </summary>
        protected const int NumberOfProperties         = NumberOfPropertiesLocal + ClientEventsBase.NumberOfProperties;

        #endregion Private Data

        /// <summary>
        /// The owner is typed as WebDataGrid so that PostBackAction can later cast Owner back to
        /// the grid. trackViewState is passed to the base class unchanged.
        /// </summary>
        protected internal GridClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Passes the local event names to the base class once, when the object is built. It
            // has to run here so that the names are in place before any of the properties below
            // read or write by ID.
            this.AddNames(_namesLocal);
        }

        #region KeyDown

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side keydown event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsKeyDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string KeyDown
        {
            // The value is kept by the base class under KeyDownID, not in a field of this class.
            // The key events declare BrowserEventArgs as their handler argument, while the mouse
            // and click events declare ItemEventArgs.
            get
            {
                return this.GetProperty(KeyDownID);
            }
            set
            {
                // Writing goes through SetProperty under the same ID that the getter reads.
                // Because of DefaultValue(""), the designer treats an empty string as the unset
                // state and does not persist it.
                this.SetProperty(KeyDownID, value);
            }
        }
        #endregion //KeyDown

        #region KeyPress

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side KeyPress event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsKeyPress")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string KeyPress
        {
            get
            {
                // Reads the function name stored under KeyPressID, which is 0x04.
                return this.GetProperty(KeyPressID);
            }
            set
            {
                // Stores the name under KeyPressID. The value is not checked here, so any string
                // is kept as given.
                this.SetProperty(KeyPressID, value);
            }
        }
        #endregion //KeyPress

        #region KeyUp

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side KeyUp event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsKeyUp")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string KeyUp
        {
            get
            {
                // Reads under KeyUpID, which is 0x05, the last of the three key events.
                return this.GetProperty(KeyUpID);
            }
            set
            {
                this.SetProperty(KeyUpID, value);
            }
        }
        #endregion //KeyUp

        #region MouseOver

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side MouseOver event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string MouseOver
        {
            get
            {
                // Mouse events from MouseOverID, 0x06, through MouseUpID, 0x0a, declare
                // ItemEventArgs. Their client handlers receive an item argument instead of the
                // plain browser arguments that the key events get.
                return this.GetProperty(MouseOverID);
            }
            set
            {
                this.SetProperty(MouseOverID, value);
            }
        }
        #endregion //MouseOver

        #region MouseOut

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side MouseOut event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string MouseOut
        {
            get
            {
                // Reads the function name stored under MouseOutID, which is 0x07.
                return this.GetProperty(MouseOutID);
            }
            set
            {
                this.SetProperty(MouseOutID, value);
            }
        }
        #endregion //MouseOut

        #region MouseMove

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side MouseMove event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseMove")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string MouseMove
        {
            get
            {
                // Reads the function name stored under MouseMoveID, which is 0x08.
                return this.GetProperty(MouseMoveID);
            }
            set
            {
                this.SetProperty(MouseMoveID, value);
            }
        }
        #endregion //MouseMove

        #region MouseDown

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side MouseDown event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string MouseDown
        {
            get
            {
                // Reads the function name stored under MouseDownID, which is 0x09.
                return this.GetProperty(MouseDownID);
            }
            set
            {
                this.SetProperty(MouseDownID, value);
            }
        }
        #endregion //MouseDown

        #region MouseUp

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side MouseUp event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsMouseUp")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string MouseUp
        {
            get
            {
                // Reads the function name stored under MouseUpID, which is 0x0a.
                return this.GetProperty(MouseUpID);
            }
            set
            {
                this.SetProperty(MouseUpID, value);
            }
        }
        #endregion //MouseUp

        #region ContextMenu

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side ContextMenu event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsContextMenu")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string ContextMenu
        {
            get
            {
                // ContextMenuID is 0x0c, the slot after Click, even though this region comes
                // before Click in the class. The stored slot follows the ID, not where the region
                // is placed.
                return this.GetProperty(ContextMenuID);
            }
            set
            {
                this.SetProperty(ContextMenuID, value);
            }
        }
        #endregion //ContextMenu

        #region Click

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side Click event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
                                  "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string Click
        {
            get
            {
                // Reads under ClickID, which is 0x0b. Click, ContextMenu and DoubleClick all
                // declare ItemEventArgs for their handlers.
                return this.GetProperty(ClickID);
            }
            set
            {
                this.SetProperty(ClickID, value);
            }
        }
        #endregion //Click

        #region DoubleClick

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side DoubleClick event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", 
                                  "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsDoubleClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string DoubleClick
        {
            get
            {
                // Reads the function name stored under DoubleClickID, which is 0x0d.
                return this.GetProperty(DoubleClickID);
            }
            set
            {
                this.SetProperty(DoubleClickID, value);
            }
        }
        #endregion //DoubleClick

        #region DataBinding

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side DataBinding event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsDataBinding")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string DataBinding
        {
            get
            {
                // DataBinding declares CancelEventArgs, so its handler is described as one that
                // can cancel. It is the only data event here that has an eventArgs argument.
                return this.GetProperty(DataBindingID);
            }
            set
            {
                this.SetProperty(DataBindingID, value);
            }
        }
        #endregion //DataBinding

        #region DataBound

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side DataBound event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsDataBound")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string DataBound
        {
            get
            {
                // DataBound declares only a sender argument in its ClientSideEventArguments, so
                // its handler is described with no eventArgs.
                return this.GetProperty(DataBoundID);
            }
            set
            {
                this.SetProperty(DataBoundID, value);
            }
        }
        #endregion //DataBound

        #region HeaderCheckBoxClicking

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side HeaderCheckBoxClicking event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string HeaderCheckBoxClicking
        {
            get
            {
                // HeaderCheckBoxClicking declares CancelHeaderCheckBoxEventArgs, while
                // HeaderCheckBoxClicked below declares HeaderCheckBoxEventArgs. Of the two, only
                // the clicked event has its own branch in PostBackAction.
                return this.GetProperty(HeaderCheckBoxClickingID);
            }
            set
            {
                this.SetProperty(HeaderCheckBoxClickingID, value);
            }
        }
        #endregion //HeaderCheckBoxClicking

        #region HeaderCheckBoxClicked

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side HeaderCheckBoxClicked event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid",
                                  "eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string HeaderCheckBoxClicked
        {
            get
            {
                // Reads under HeaderCheckBoxClickedID, which is 0x11. PostBackAction checks this
                // same ID when it decides the post-back mode.
                return this.GetProperty(HeaderCheckBoxClickedID);
            }
            set
            {
                this.SetProperty(HeaderCheckBoxClickedID, value);
            }
        }
        #endregion //HeaderCheckBoxClicked

        #region RowRendering

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side RowRendering event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsRowRendering")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string RowRendering
        {
            get
            {
                // Reads under RowRenderingID, which is 0x12. Its declared argument type is
                // RowRenderingEventArgs.
                return this.GetProperty(RowRenderingID);
            }
            set
            {
                this.SetProperty(RowRenderingID, value);
            }
        }
        #endregion //RowRendering

        #region RowRendered

        /// <summary>
        /// Gets or sets the name of the client scripting function that is invoked when the client-side RowRendered event occurs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsRowRendered")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        public string RowRendered
        {
            get
            {
                // Reads under RowRenderedID, which is 0x13. This is the highest ID, and it sets
                // the upper bound of NumberOfPropertiesLocal.
                return this.GetProperty(RowRenderedID);
            }
            set
            {
                this.SetProperty(RowRenderedID, value);
            }
        }
        #endregion //RowRendered

        /// <summary>
        /// Called with an event's ID, not its index in _namesLocal. The case labels are the ID
        /// constants, such as 0x03 and 0x11. Returns Off, On or Async for that event.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {			
            // Only two grid events get special handling. Every other ID, including the base
            // class's own IDs, goes to the base class's rule.
            switch (indexOfClientEventName)
		    {
                // KeyDown gives Off in every case, so a key press never posts back, whatever the
                // base rule would return.
                case KeyDownID:
                    return AutoPostBackFlag.Off;

                // The cast assumes that Owner is the WebDataGrid given to the constructor. The
                // flags are read on every call, so changing them on the grid changes the result at
                // once.
                case HeaderCheckBoxClickedID:
                    // If HeaderCheckBoxChecked is not set on the grid's post-back flags, the event
                    // stays on the client, and EnableAjax is not read at all.
                    if (((WebDataGrid)this.Owner).AutoPostBackFlags.HeaderCheckBoxChecked == false)
                        return AutoPostBackFlag.Off;
                    // Only runs when the check box flag is on. If EnableAjax is false the result
                    // is On, a full post-back, and if it is true the result is Async. For example,
                    // flag on with EnableAjax true gives Async.
                    return ((WebDataGrid)this.Owner).EnableAjax == false ? AutoPostBackFlag.On : AutoPostBackFlag.Async;

                // All other IDs, including every other event declared in this class, use the base
                // class's post-back rule.
                default:
                    // The ID is passed through unchanged, so the base class sees the same number
                    // it would have received without this override.
                    return base.PostBackAction(indexOfClientEventName);
            }
        }
    }
}
