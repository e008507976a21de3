#region Using
/**************************************************
 * using
 * 
 **************************************************/

using System;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Shared;
using Infragistics.Web.UI.GridControls.Internal;
using Infragistics.Documents.Excel;
using Infragistics.Web.UI.Framework;


#endregion // using

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// A holder for one integer count, kept in the ObjectBase slot storage rather than in a field,
    /// so it is stored the same way as other ObjectBase values.
    /// </summary>
    internal class BehaviorCount : ObjectBase
    {
        #region Constructor

        /// <summary>
        /// The count is written through the Count property, so the starting value goes into slot 0
        /// of the stored values.
        /// </summary>
        public BehaviorCount(int count)
        {
            Count = count;
        }

        #endregion Constructor

        #region Properties

        public int Count
        {
            // Reads slot 0 and falls back to 0 if nothing has been stored there yet.
            get { return this.GetValue(0, 0); }
            // Writes slot 0. There is no range check, so negative values are kept as given.
            set { this.SetValue(0, value); }
        }
        /// <summary>
        /// This class declares exactly one stored slot, index 0, for Count. If another stored
        /// property is added, this number must go up with it.
        /// </summary>
        protected override int PropCount
        {
            get { return 1; }
        } 
        #endregion Properties
    }
    /// <summary>
    /// Provides access to client-side events for the <see cref="WebDataGrid"/> control.
    /// Client-side events are values that contain script that is invoked when the action represented by the event occurs on the page.
    /// </summary>
    public class GridClientEvents : ClientEventsBase
    {
        #region GridEvents

        #region Private

        /// <summary>
        /// These IDs are slot indexes into the base property storage and must stay in step with
        /// _namesLocal. KeyDownID = 3 matches the first name, and each later ID is one more than
        /// the one before, up to RowRenderedID = 19 for the 17th name. Slots 0 to 2 sit below this
        /// class's range. Putting an ID out of this order, or leaving a gap, would make a property
        /// read or write the slot of another event name.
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
        /// This must equal the number of entries in _namesLocal, which is 17, and the number of IDs
        /// from 3 to 19 inclusive. If a new event is added, its name, its ID and this count must
        /// all change together.
        /// </summary>
        private const int NumberOfPropertiesLocal = 17;
        /// <summary>
        /// The order of these names is the order of the IDs above: "KeyDown" is index 0 here and ID
        /// 3, and "RowRendered" is index 16 here and ID 19. Reordering the names without
        /// renumbering the IDs would attach scripts to the wrong events. The spelling must match
        /// the property names, because the same text names the event on the client.
        /// </summary>
        private static string[] _namesLocal = new string[] {
            "KeyDown", 
            "KeyPress", 
            "KeyUp", 
            "MouseOver", 
            "MouseOut", 
            "MouseMove", 
            "MouseDown", 
            "MouseUp", 
            "Click", 
            "ContextMenu", 
            "DoubleClick", 
            "DataBinding", 
            "DataBound", 
            "HeaderCheckBoxClicking", 
            "HeaderCheckBoxClicked", 
            "RowRendering",
            "RowRendered"

            };
       
        #endregion Private

        #region Protected

        /// <summary>
        /// Total number of events for WebGrid control 
        /// </summary>
        protected const int NumberOfProperties = 20;
        
        #endregion Protected
        #region Internal
        /// <summary>
        /// The owner must be a WebDataGrid, because PostBackAction casts Owner back to that type to
        /// read its postback flags and its Ajax setting.
        /// </summary>
        protected internal GridClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // The local names are registered while the object is built, so every event name is
            // known before any property is read or set.
            this.AddNames(_namesLocal);
        }
        #endregion internal
        #region Events
        /// <summary>
        /// The name of a function that will run when the KeyDown event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b>
        /// which is the <see cref="WebDataGrid"/> control, and the second <b>Event Arguments</b> which carries details about the event, including the row where the event occurred (if applicable).
        /// For more information: see <see cref="SignalKey"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsKeyDown")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string KeyDown
        {
            // Every event property stores a script function name in the slot given by its ID. The
            // attributes declare an empty string as the default, which means no function is
            // attached to the event.
            get { return this.GetProperty(KeyDownID); }
            set { this.SetProperty(KeyDownID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the KeyPress event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b>
        /// which is the <see cref="WebDataGrid"/>(Sender) control, and the second <b>Event Arguments</b>
        /// which carries details about the event, including the row where the event occurred (if applicable).
        /// For more information: see <see cref="SignalKey"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsKeyPress")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string KeyPress
        {
            get { return this.GetProperty(KeyPressID); }
            set { this.SetProperty(KeyPressID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the KeyUp event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/> control, and the second <b>Event Arguments</b> 
        /// which carries details about the event, including the row the where the event occurred (if applicable).
        /// For more information: see <see cref="SignalKey"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.BrowserEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsKeyUp")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string KeyUp
        {
            get { return this.GetProperty(KeyUpID); }
            set { this.SetProperty(KeyUpID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the MouseOver event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/> control, and the second <b>Event Arguments</b> 
        /// which carries details about the event, including the row the where the event occurred (if applicable).
        /// For more information: see <see cref="RowMouseOverEvent"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [LocalizedDescription("LD_CV_GridEventsMouseOver")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string MouseOver
        {
            get { return this.GetProperty(MouseOverID); }
            set { this.SetProperty(MouseOverID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the MouseOut event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> which
        /// carries details about the event, including the row the where the event occurred (if applicable).
        /// For more information: see <see cref="RowMouseOverEvent"/> article.
        /// </summary>
        [SwitchToDesignView(true)]   
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [DefaultValue("")]       
        [LocalizedDescription("LD_CV_GridEventsMouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string MouseOut
        {
            get { return this.GetProperty(MouseOutID); }
            set { this.SetProperty(MouseOutID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the MouseMove event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> which
        /// carries details about the event, including the row the where the event occurred (if applicable).
        /// For more information: see <see cref="RowMouseOverEvent"/> article.
        /// </summary>
        [SwitchToDesignView(true)]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsMouseMove")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string MouseMove
        {
            get { return this.GetProperty(MouseMoveID); }
            set { this.SetProperty(MouseMoveID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the MouseDown event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> which
        /// carries details about the event, including the row the where the event occurred (if applicable).
        /// For more information: see <see cref="RowMouseOverEvent"/> article.
        /// </summary>
        [SwitchToDesignView(true)]  
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string MouseDown
        {
            get { return this.GetProperty(MouseDownID); }
            set { this.SetProperty(MouseDownID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the MouseUp event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> which
        /// carries details about the event, including the row the where the event occurred (if applicable).
        /// For more information: see <see cref="RowMouseOverEvent"/> article.
        /// </summary>
        [SwitchToDesignView(true)]  
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_GridEventsMouseUp")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string MouseUp
        {
            get { return this.GetProperty(MouseUpID); }
            set { this.SetProperty(MouseUpID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the ContextMenu event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> which is the <see cref="WebDataGrid"/>
        /// control, and the second <b>Event Arguments</b> which
        /// carries details about the event, including the row the where the event occurred (if applicable).
        /// For more information: see <see cref="RowMouseOverEvent"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsContextMenu")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ContextMenu
        {
            get { return this.GetProperty(ContextMenuID); }
            set { this.SetProperty(ContextMenuID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the Click event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> which
        /// carries details about the event, including the row the where the event occurred (if applicable).
        /// For more information: see <see cref="RowMouseOverEvent"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsClick")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string Click
        {
            get { return this.GetProperty(ClickID); }
            set { this.SetProperty(ClickID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the DoubleClick event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> which
        /// carries details about the event, including the row the where the event occurred (if applicable).
        /// For more information: see <see cref="RowMouseOverEvent"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ItemEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsDoubleClick")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DoubleClick
        {
            get { return this.GetProperty(DoubleClickID); }
            set { this.SetProperty(DoubleClickID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the DataBinding event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> which
        /// carries details about the event.<p		/>
        /// For more information: see <see cref="AjaxGridDataBinding"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsDataBinding")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DataBinding
        {
            // DataBinding is documented with cancelable event arguments, so a client handler can
            // stop the binding. DataBound is documented with only the sender and gets no argument
            // object.
            get { return this.GetProperty(DataBindingID); }
            set { this.SetProperty(DataBindingID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the DataBound event happens.
        /// The call back function will send the <see cref="WebDataGrid"/> as a parameter.
        /// <para>
        /// For more information: see <see cref="AjaxGridDataBinding"/> article.
        /// </para>
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsDataBound")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DataBound
        {
            get { return this.GetProperty(DataBoundID); }
            set { this.SetProperty(DataBoundID, value); }
        }
        /// <summary>
        /// The name of a function that will run when the header CheckBox starts clicking event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> 
        /// which carries details about the event.<p/>
        /// For more information: see <see cref="ColumnHeaderCBDisplayRow"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelHeaderCheckBoxEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicking")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string HeaderCheckBoxClicking
        {
            // HeaderCheckBoxClicking comes with cancelable arguments, while HeaderCheckBoxClicked
            // comes with plain arguments. Only the Clicked event has its own postback rule in
            // PostBackAction.
            get { return this.GetProperty(HeaderCheckBoxClickingID); }
            set { this.SetProperty(HeaderCheckBoxClickingID, value); }
        }

        /// <summary>
        /// The name of a function that will run when the header CheckBox clicked event happens.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> 
        /// which carries details about the event.<p/>
        /// For more information: see <see cref="ColumnHeaderCBDisplayRow"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.HeaderCheckBoxEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsHeaderCheckBoxClicked")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string HeaderCheckBoxClicked
        {
            get { return this.GetProperty(HeaderCheckBoxClickedID); }
            set { this.SetProperty(HeaderCheckBoxClickedID, value); }
        }
        /// <summary>
        /// The name of a function that will run after the <see cref="WebDataGrid"/> finishes creating client-side objects and before it renders rows.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> 
        /// which carries details about the event.<p/>
        /// For more information: see <see cref="CustomRendering"/> and <see cref="CustomRenderRows"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderingEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsRowRendering")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string RowRendering
        {
            // RowRendering runs before rows are rendered and RowRendered runs after. The two are
            // stored in separate adjacent slots, 18 and 19.
            get { return this.GetProperty(RowRenderingID); }
            set { this.SetProperty(RowRenderingID, value); }
        }

        /// <summary>
        /// The name of a function that will run after the <see cref="WebDataGrid"/> finishes rendering rows on the client.
        /// The call back function will send two parameters.  The first <b>Sender</b> 
        /// which is the <see cref="WebDataGrid"/>control, and the second <b>Event Arguments</b> 
        /// which carries details about the event.<p/>
        /// For more information: see <see cref="CustomRendering"/> and <see cref="CustomRenderRows"/> article.
        /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowRenderedEventArgs")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_GridEventsRowRendered")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string RowRendered
        {
            get { return this.GetProperty(RowRenderedID); }
            set { this.SetProperty(RowRenderedID, value); }
        }

        /// <summary>
        /// Determines if the event calls post the control passed as the <paramref name="indexOfClientEventName"/>.
        /// </summary>
        /// <param name="indexOfClientEventName">index of the ClientEvent</param>
        /// <returns></returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // KeyDown never posts back, whatever postback settings the grid has, because it
            // returns before the base rule is asked. HeaderCheckBoxClicked is the only other event
            // this method decides itself.
            if (indexOfClientEventName == KeyDownID)
                return AutoPostBackFlag.Off;

            // The HeaderCheckBoxClicked event does not use the base rule. Its postback behaviour
            // comes from two settings on the owning grid, so changing either setting changes what
            // a header checkbox click sends to the server. The cast holds because the constructor
            // only accepts a WebDataGrid as owner.
            if (indexOfClientEventName == HeaderCheckBoxClickedID)
            {
                // Only the HeaderCheckBoxChecked auto-postback flag decides whether a click on the
                // header checkbox posts back at all. If that flag is off, nothing is posted,
                // whatever EnableAjax says. If it is on, EnableAjax picks the kind of postback: a
                // full postback (On) when Ajax is disabled, and an asynchronous one (Async) when
                // it is enabled.
                if (false == ((WebDataGrid)Owner).AutoPostBackFlags.HeaderCheckBoxChecked)
                    return AutoPostBackFlag.Off;
                else if (false == ((WebDataGrid)Owner).EnableAjax)
                    return AutoPostBackFlag.On;
                else
                    return AutoPostBackFlag.Async;
            }

            // Every event other than KeyDown and HeaderCheckBoxClicked gets its postback behaviour
            // from the base class. An event added here only gets a special postback rule if it is
            // tested above.
            return base.PostBackAction(indexOfClientEventName); 
        }
        #endregion Events
        #endregion GridEvents
    }
}
