using System;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.Drawing.Design;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Defines client side events supported by the WebCalendar.
    /// </summary>
     
    public class CalendarClientEvents : ClientEventsBase
    {
        #region Private Members

        /// <summary>
        /// The event IDs run from 3 to 18 in exactly the order of the names in _namesLocal, so the
        /// first name pairs with 3 and the last with 18. Adding, removing or reordering an event
        /// means changing the IDs, the names array, NumberOfPropertiesLocal and NumberOfProperties
        /// together.
        /// </summary>
        private const int VisibleMonthChangingID = 3;
        private const int VisibleMonthChangedID = 4;
        private const int SelectionChangingID = 5;
        private const int SelectionChangedID = 6;
        private const int RenderDayID = 7;
        private const int MouseDownID = 8;
        private const int MouseOverID = 9;
        private const int MouseOutID = 10;
        private const int KeyDownID = 11;
        private const int FocusID = 12;
        private const int BlurID = 13;
        private const int ListOpeningID = 14;
        private const int ListOpenedID = 15;
        private const int ListClosingID = 16;
        private const int ListClosedID = 17;
        private const int ListAnimationStoppedID = 18;

        #endregion //Private Members

        #region Constructors

        /// <summary>
        /// The owner is typed as WebMonthCalendar here because PostBackAction casts Owner back to
        /// that type to read its AutoPostBackFlags.
        /// </summary>
        protected internal CalendarClientEvents(WebMonthCalendar owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Registers the sixteen local event names after the base constructor has run, so this
            // set sits in the slots that follow the ones the base class uses. The IDs above,
            // starting at 3, depend on that ordering.
            this.AddNames(_namesLocal);
        }

        #endregion //Constructors

        #region Properties

        #region VisibleMonthChanging

        /// <summary>
        /// Occurs when the <see cref="WebCalendar"/> is about to change its visible month due to the user picking a new value in the month name list or pressing the next or previous buttons.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>VisibleMonthChanging</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">Please refer to <see cref="VisibleMonthChanged"/> for an event that occurs after the month has been changed.
        /// </p>
        /// <p class="body">You can set the function name of a function that will be called when the VisibleMonthChanging event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event (WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.VisibleMonthChangingEventArgs type) contains the event data.</td></tr></table>
        /// </p>        
        /// </remarks> 
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanging")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangingEventArgs"})]
        [SwitchToDesignView(true)]
        public string VisibleMonthChanging
        {
            // The getter and setter go through the base store keyed by the numeric ID, never
            // through a field. The ID must match this property's position in _namesLocal or the
            // handler name lands on a different event.
            get { return this.GetProperty(VisibleMonthChangingID); }
            set { this.SetProperty(VisibleMonthChangingID, value); }
        }

        #endregion //VisibleMonthChanging

        #region VisibleMonthChanged

        /// <summary>
        /// Occurs when the WebCalendar has changed its visible month due to the user picking a new value in the month name list or pressing the next or previous buttons.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>VisibleMonthChanged</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">Please refer to <see cref="VisibleMonthChanging"/> for an event that occurs before the month has been changed.
        /// </p>
        /// <p class="body">You can set the function name of a function that will be called when the VisibleMonthChanged event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event(WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.VisibleMonthChangedEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanged")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangedEventArgs"})]
        [SwitchToDesignView(true)]
        public string VisibleMonthChanged
        {
            // VisibleMonthChangedID is one of the two IDs that PostBackAction maps to an owner
            // postback flag. Changing its value means updating that check as well.
            get { return this.GetProperty(VisibleMonthChangedID); }
            set { this.SetProperty(VisibleMonthChangedID, value); }
        }

        #endregion //VisibleMonthChanged

        #region SelectionChanging

        /// <summary>
        /// Occurs when the selected date or dates in the <see cref="WebCalendar"/> changes.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>SelectionChanging</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">Please refer to <see cref="SelectionChanged"/> for an event that occurs after the selection has changed.
        /// </p>
        /// <p class="body">You can set the function name of a function that will be called when the SelectionChanging event occurs.</p>
        /// <div class="note"><b>Note:</b> <br />Keep in mind that the SelectionChanging event might fire due to a keystroke. In this case, you need to update the DOM with the new selected date and send control back to the browser AFTER the event is done processing.</div>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event (WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CalendarSelectionChangingEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>   
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_SelectionChanging")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangingEventArgs"})]
        [SwitchToDesignView(true)]
        public string SelectionChanging
        {
            // SelectionChanging has no entry in PostBackAction, so it always gets
            // AutoPostBackFlag.Off whatever the owner's flags say.
            get { return this.GetProperty(SelectionChangingID); }
            set { this.SetProperty(SelectionChangingID, value); }
        }

        #endregion //SelectionChanging

        #region SelectionChanged

        /// <summary>
        /// Occurs when the selected date or dates in the <see cref="WebCalendar"/> has changed.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>SelectionChanged</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">Please refer to <see cref="SelectionChanging"/> for an event that occurs before the selection has changed.
        /// </p>
        /// <p class="body">You can set the function name of a function that will be called when the SelectionChanged event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event(WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CalendarSelectionChangedEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>   
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_SelectionChanged")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangedEventArgs"})]
        [SwitchToDesignView(true)]
        public string SelectionChanged
        {
            // SelectionChangedID is checked in PostBackAction. Its handler can trigger a postback
            // according to the owner's AutoPostBackFlags.SelectionChanged.
            get { return this.GetProperty(SelectionChangedID); }
            set { this.SetProperty(SelectionChangedID, value); }
        }

        #endregion //SelectionChanged

        #region RenderDay

        /// <summary>
        /// Occurs for each date that is visible in the <see cref="WebCalendar"/> before it is rendered in the browser.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>RenderDay</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">This event is useful if you want to enable and set the appearance for dates based on input from the user.
        /// You can, for instance, allow the user to create a list of independent dates or a date interval and then enable the dates in the calendar that fall inside the list or the interval, and disable the dates that don't.
        /// </p>
        /// <p class="body">To implement this in your Web page, you add a function to the RenderDay event and use the <see cref="Date"/> object and the <see cref="StoreItemInCalendar"/> method to store the user's input.
        /// When then loop through the list of supplied dates and set the <see cref="DayDate.IsEnabled"/> property to true or false.
        /// </p>
        /// <p class="body">You can set the function name of a function that will be called when the RenderDay event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event (WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CalendarRenderDayEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>   
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_RenderDay")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarRenderDayEventArgs"})]
        [SwitchToDesignView(true)]
        public string RenderDay
        {
            // RenderDay runs in the browser for each visible date. It has no postback mapping, so
            // it only ever yields AutoPostBackFlag.Off.
            get { return this.GetProperty(RenderDayID); }
            set { this.SetProperty(RenderDayID, value); }
        }

        #endregion //RenderDay

        #region MouseDown

        /// <summary>
        /// Occurs when the mouse button is pressed down on the <see cref="WebCalendar"/>.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>MouseDown</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">You can set the function name of a function that will be called when the MouseDown event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event(WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CancelEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_MouseDown")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs"})]
        [SwitchToDesignView(true)]
        public string MouseDown
        {
            // MouseDown, MouseOver, MouseOut, KeyDown, Focus and Blur never reach the postback
            // checks, so they always return AutoPostBackFlag.Off.
            get { return this.GetProperty(MouseDownID); }
            set { this.SetProperty(MouseDownID, value); }
        }

        #endregion //MouseDown

        #region MouseOver

        /// <summary>
        /// Occurs when the mouse pointer moves into the <see cref="WebCalendar"/> area.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>MouseOver</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">You can set the function name of a function that will be called when the MouseOver event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event (WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.EventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_MouseOver")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
        [SwitchToDesignView(true)]
        public string MouseOver
        {
            get { return this.GetProperty(MouseOverID); }
            set { this.SetProperty(MouseOverID, value); }
        }

        #endregion //MouseOver

        #region MouseOut

        /// <summary>
        /// Occurs when the mouse pointer moves out of the area covered by the calendar.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>MouseOut</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">You can set the function name of a function that will be called when the MouseOut event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event (WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.EventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_MouseOut")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
        [SwitchToDesignView(true)]
        public string MouseOut
        {
            get { return this.GetProperty(MouseOutID); }
            set { this.SetProperty(MouseOutID, value); }
        }

        #endregion //MouseOut

        #region KeyDown

        /// <summary>
        /// Occurs when the user presses a key which has focus on the <see cref="WebCalendar"/>.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>KeyDown</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">You can set the function name of a function that will be called when the KeyDown event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event(WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CancelEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>   
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_KeyDown")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs"})]
        [SwitchToDesignView(true)]
        public string KeyDown
        {
            get { return this.GetProperty(KeyDownID); }
            set { this.SetProperty(KeyDownID, value); }
        }

        #endregion //KeyDown

        #region Focus

        /// <summary>
        /// Occurs when the <see cref="WebCalendar"/> receives focus.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>Focus</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">You can set the function name of a function that will be called when the Focus event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event(WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.EventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_Focus")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
        [SwitchToDesignView(true)]
        public string Focus
        {
            get { return this.GetProperty(FocusID); }
            set { this.SetProperty(FocusID, value); }
        }

        #endregion //Focus

        #region Blur

        /// <summary>
        /// Occurs when the <see cref="WebCalendar"/> loses focus.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>Blur</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">You can set the function name of a function that will be called when the Blur event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event (WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.EventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_Blur")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs"})]
        [SwitchToDesignView(true)]
        public string Blur
        {
            get { return this.GetProperty(BlurID); }
            set { this.SetProperty(BlurID, value); }
        }

        #endregion //Blur

        #region ListOpening

        /// <summary>
        ///  Occurs when the when the combo list opened via the WebCalendar's month and year links is about to open.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>ListOpening</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">Please refer to <see cref="ListOpened"/> for an event that occurs after the combo list has been opened.
        /// </p>
        /// <p class="body">You can set the function name of a function that will be called when the ListOpening event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event(WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CalendarListOpeningEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>   
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpening")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpeningEventArgs"})]
        [SwitchToDesignView(true)]
        public string ListOpening
        {
            // The five list events, IDs 14 to 18, are client-only. PostBackAction returns Off for
            // all of them.
            get { return this.GetProperty(ListOpeningID); }
            set { this.SetProperty(ListOpeningID, value); }
        }

        #endregion //ListOpening

        #region ListOpened

        /// <summary>
        /// Occurs when the when the combo list opened via the WebCalendar's month and year links has opened.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>ListOpened</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">Please refer to <see cref="ListOpening"/> for an event that occurs before the combo list has been opened.
        /// </p>
        /// <p class="body">You can set the function name of a function that will be called when the ListOpened event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event(WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CalendarListOpenedEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>   
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpened")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpenedEventArgs"})]
        [SwitchToDesignView(true)]
        public string ListOpened
        {
            get { return this.GetProperty(ListOpenedID); }
            set { this.SetProperty(ListOpenedID, value); }
        }

        #endregion //ListOpened

        #region ListClosing

        /// <summary>
        /// Occurs when the when the combo list opened via the WebCalendar's month and year links is about to close.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>ListClosing</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">Please refer to <see cref="ListClosed"/> for an event that occurs after the combo list has closed.
        /// </p>
        /// <p class="body">You can set the function name of a function that will be called when the ListClosing event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event (WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CalendarListCloseEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>   
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosing")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs"})]
        [SwitchToDesignView(true)]
        public string ListClosing
        {
            get { return this.GetProperty(ListClosingID); }
            set { this.SetProperty(ListClosingID, value); }
        }

        #endregion //ListClosing

        #region ListClosed

        /// <summary>
        /// Occurs when the when the combo list opened via the WebCalendar's month and year links has closed.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>ListClosed</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">Please refer to <see cref="ListClosing"/> for an event that occurs before the combo list has closed.
        /// </p>
        /// <p class="body">You can set the function name of a function that will be called when the ListClosed event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event(WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CalendarListCloseEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>   
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosed")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs"})]
        [SwitchToDesignView(true)]
        public string ListClosed
        {
            get { return this.GetProperty(ListClosedID); }
            set { this.SetProperty(ListClosedID, value); }
        }

        #endregion //ListClosed

        #region ListAnimationStopped

        /// <summary>
        /// Occurs when the WebCalendar's month and year combo list animation has stopped.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is called <b>ListAnimationStopped</b> in the Ultraamvc Framework.
        /// </para>
        /// <p class="body">You can set the function name of a function that will be called when the ListAnimationStopped event occurs.</p>
        /// <p></p>
        /// <p><table>
        /// <tr><td><b>Parameter name</b></td><td><b>Value</b></td></tr>
        /// <tr><td>sender</td><td>The calendar object firing the event(WebMonthCalendar type).</td></tr>
        /// <tr><td>eventArgs</td><td>The eventArgs object(Infragistics.Web.UI.CalendarListAnimationStoppedEventArgs type) contains the event data.</td></tr></table>
        /// </p>
        /// </remarks>   
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CalendarClientEvents_ListAnimationStopped")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments(new string[] {"sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListAnimationStoppedEventArgs"})]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        public string ListAnimationStopped
        {
            // ListAnimationStoppedID, 18, is the last local ID. It must stay equal to the first ID
            // plus NumberOfPropertiesLocal minus one, which is 3 + 16 - 1.
            get { return this.GetProperty(ListAnimationStoppedID); }
            set { this.SetProperty(ListAnimationStoppedID, value); }
        }

        #endregion //ListAnimationStopped

        #endregion //Properties

        #region Base Class Overrides

        #region PostBackAction

        /// <summary>
        /// Decides, per event index, whether the browser event should cause a postback. Only
        /// SelectionChanged and VisibleMonthChanged defer to the owner's flags, and every other
        /// index, including those outside the local range, gets Off.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The cast assumes Owner is the WebMonthCalendar passed to the constructor. Any other
            // owner type would throw InvalidCastException here.
            if (indexOfClientEventName == SelectionChangedID)
                return ((WebMonthCalendar)this.Owner).AutoPostBackFlags.SelectionChanged;

            if (indexOfClientEventName == VisibleMonthChangedID)
                return ((WebMonthCalendar)this.Owner).AutoPostBackFlags.VisibleMonthChanged;

            // This is the fallback for events that never post back: the "-ing" events, the mouse,
            // key and focus events, RenderDay and the list events.
            return AutoPostBackFlag.Off;
        }

        #endregion //PostBackAction

        #endregion //Base Class Overrides

        #region Private Members

        /// <summary>
        /// The order of this array is the contract with the ID constants: the name at position i
        /// belongs to ID i + 3. The array holds 16 entries, matching NumberOfPropertiesLocal.
        /// </summary>
        static private string[] _namesLocal = {	"VisibleMonthChanging",
                                                "VisibleMonthChanged",
                                                "SelectionChanging",
                                                "SelectionChanged",
                                                "RenderDay",
                                                "MouseDown",
                                                "MouseOver",
                                                "MouseOut",
                                                "KeyDown",
                                                "Focus",
                                                "Blur",
                                                "ListOpening",
                                                "ListOpened",
                                                "ListClosing",
                                                "ListClosed",
                                                "ListAnimationStopped"
                                            };

        /// <summary>
        /// Must equal the length of _namesLocal, which is 16.
        /// </summary>
        private const int NumberOfPropertiesLocal = 16;

        #endregion //Private Members

        #region NumberOfProperties

        /// <summary>
        /// Hides the base constant with the total slot count. That total is 19 = 3 + 16: the three
        /// slots below the first local ID plus the sixteen local events.
        /// </summary>
        protected new const int NumberOfProperties = 19;

        #endregion //NumberOfProperties


    }
}
