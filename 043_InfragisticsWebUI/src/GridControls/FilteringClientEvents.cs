using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI;
using System.Drawing.Design;


namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Collection of filtering client events
    /// </summary>
    public class FilteringClientEvents : EditableClientEvents
    {
		    /// <summary>
		    /// Names are listed in ID order, so "DataFiltering" maps to ID 7 and
		    /// "FilterDropdownHidden" to 13. A new event must be appended here and given the next
		    /// ID, or names and slots drift apart.
		    /// </summary>
		    private static string[] _namesLocal = new string[] { "DataFiltering", "DataFiltered", "ColumnFilterAdded" , "FilterDropdownDisplaying", "FilterDropdownDisplayed", "FilterDropdownHiding", "FilterDropdownHidden" };
        /// <summary>
        /// IDs start at 7 because slots 0 to 6 are taken by the base class's events, so these local
        /// IDs continue right after them.
        /// </summary>
        private const int DataFilteringID = 7;
        private const int DataFilteredID = 8;
        private const int ColumnFilterAddedID = 9;
        private const int FilterDropdownDisplayingID = 10;
        private const int FilterDropdownDisplayedID = 11;
        private const int FilterDropdownHidingID = 12;
        private const int FilterDropdownHiddenID = 13;
        /// <summary>
        /// Matches the length of _namesLocal. Keep the two in step when adding an event.
        /// </summary>
        private const int NumberOfPropertiesLocal = 7;
        /// <summary>
        /// Local events end at slot 13, so the total is 14. A subclass adding its own events would
        /// start its IDs at this value.
        /// </summary>
        protected const int NumberOfProperties = 14;
        private Filtering _gridFiltering;

        private Filtering Filtering
        {
            get { return _gridFiltering; }
        }
        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="owner">The grid that owns these events</param>
        /// <param name="gridFiltering">The filtering behavior these events belong to</param>
        /// <param name="trackViewState">Whether view state is tracked</param>
        public FilteringClientEvents(WebDataGrid owner, Filtering gridFiltering, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Registers the local names after the base constructor has added its own, so each
            // name's position lines up with the IDs above.
            this.AddNames(FilteringClientEvents._namesLocal);
            // Assigned after AddNames, so _gridFiltering is null during base construction and
            // AddNames. Anything called from there must not rely on Filtering.
            this._gridFiltering = gridFiltering;
        }
        /// <summary>
        /// Raised when data is being filtered. This event is raised before the server-side event handler for filtering is executed.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelApplyFiltersEventArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CV_DataFiltering")]
        public string DataFiltering
        {
            // Holds the name of a browser-side handler, not script to run on the server. The
            // default is the empty string.
            get { return base.GetProperty(DataFilteringID); }
            set { base.SetProperty(DataFilteringID, value); }
        }
        /// <summary>
        /// Raised when data is being filtered. This event is raised after the server-side event handler for filtering is executed.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DataFilteredArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CV_DataFiltered")]
        public string DataFiltered
        {
            get { return base.GetProperty(DataFilteredID); }
            set { base.SetProperty(DataFilteredID, value); }
        }
        /// <summary>
        /// Raised when a column filter is added. This event is raised before the server-side event handler for column filter add is executed.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnFilterAddedArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CV_ColumnFilterAdded")]
        public string ColumnFilterAdded
        {
            get { return base.GetProperty(ColumnFilterAddedID); }
            set { base.SetProperty(ColumnFilterAddedID, value); }
        }
        /// <summary>
        /// Raised when a filter drop down for a column is being displayed. This event is raised before drop down display.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CV_FilterDropdownDisplaying")]
        public string FilterDropdownDisplaying
        {
            get { return base.GetProperty(FilterDropdownDisplayingID); }
            set { base.SetProperty(FilterDropdownDisplayingID, value); }
        }
        /// <summary>
        /// Raised when a filter drop down for a column is displayed. This event is raised after drop down display.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CV_FilterDropdownDisplayed")]
        public string FilterDropdownDisplayed
        {
            get { return base.GetProperty(FilterDropdownDisplayedID); }
            set { base.SetProperty(FilterDropdownDisplayedID, value); }
        }
        /// <summary>
        /// Raised when a filter drop down for a column is being hidden. This event is raised before drop down is hidden.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CV_FilterDropdownHiding")]
        public string FilterDropdownHiding
        {
            get { return base.GetProperty(FilterDropdownHidingID); }
            set { base.SetProperty(FilterDropdownHidingID, value); }
        }
        /// <summary>
        /// Raised when a filter drop down for a column is hidden. This event is raised after drop down hide.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_CV_FilterDropdownHidden")]
        public string FilterDropdownHidden
        {
            get { return base.GetProperty(FilterDropdownHiddenID); }
            set { base.SetProperty(FilterDropdownHiddenID, value); }
        }

        /// <summary>
        /// Internal method to determine how this event should trigger a PostBack
        /// </summary>
        /// <param name="indexOfClientEventName">An integer ID of this event</param>
        /// <returns>A flag indicating how this event should PostBack</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Only DataFiltering forces a round trip, since filtering needs the server to re-query
            // rows. Dropdown and filter-added events fall through to the base behavior.
            if (indexOfClientEventName == FilteringClientEvents.DataFilteringID)
            {
                // The choice is made on each call from the grid's current EnableAjax value, so
                // toggling it later takes effect. Ajax gives a partial (async) postback and
                // otherwise a full one. This needs _gridFiltering and its Grid to be non-null when
                // the method runs.
                if (Filtering.Grid.EnableAjax)
                    return AutoPostBackFlag.Async;
                else
                    return AutoPostBackFlag.On;
            }

            // Base IDs and the remaining local IDs keep the inherited postback behavior.
            return base.PostBackAction(indexOfClientEventName);
        }
    }
}
