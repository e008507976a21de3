using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.EditorControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// This class provides a function for encapsulating client-side events needed by those decorating <see cref="Filtering"/> with extended functionality.
    /// </summary>
    public class FilteringClientEvents : EditableClientEvents
    {
        /// <summary>
        /// IDs 7 to 13 continue after the IDs the base class uses, so each filtering event gets its
        /// own slot in the shared property store.
        /// </summary>
        private const int DataFilteringID = 7;
        private const int DataFilteredID = 8;
        private const int ColumnFilterAddedID = 9;
        private const int FilterDropdownDisplayingID = 10;
        private const int FilterDropdownDisplayedID = 11;
        private const int FilterDropdownHidingID = 12;
        private const int FilterDropdownHiddenID = 13;
        /// <summary>
        /// Count of IDs declared here, 7 through 13; it must match the length of _namesLocal.
        /// </summary>
        private const int NumberOfPropertiesLocal = 7;
        // all events - number of properties that can be associated with client events
        protected const int NumberOfProperties = 14;
        

        /// <summary>
        /// Held only so PostBackAction can reach the grid and read its EnableAjax setting.
        /// </summary>
        private Filtering _gridFiltering;

        private Filtering Filtering
        {
            get
            {
                return _gridFiltering;
            }
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="FilteringClientEvents"/> class
		/// </summary>
		/// <param name="owner">The grid that will own this object.</param>
        /// <param name="gridFiltering">The Filtering object used by the grid.</param>
		/// <param name="trackViewState">Whether to track the view state changes to a property or not.</param>
		public FilteringClientEvents(WebDataGrid owner, Filtering gridFiltering, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Names are appended after the base constructor has registered its own, which is what
            // makes the positions line up with IDs 7 to 13.
            AddNames(_namesLocal);
            // Assigned after AddNames, so nothing run inside AddNames can rely on the Filtering
            // property yet.
            _gridFiltering = gridFiltering;
        }

        /// <summary>
        /// Returns the name of the DataFiltering client-side event that is fired before the data is filtered on the client. This can be canceled.
        /// </summary>
        [NotifyParentProperty(true),
         DefaultValue(""),
         Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelApplyFiltersEventArgs"),
         
         Infragistics.Web.UI.Framework.SwitchToDesignView(true),

         LocalizedDescription("LD_CV_DataFiltering"),
         
         Editor(@"Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DataFiltering
        {
            get
            {
                // Empty by default, matching the DefaultValue attribute, so no script handler is
                // named until a page sets one.
                return GetProperty(DataFilteringID);
            }
            set
            {
                SetProperty(DataFilteringID, value);
            }
        }

        /// <summary>
        /// Returns the name of the DataFiltered client-side event that is fired after the data has been filtered on the client.
        /// </summary>
        [NotifyParentProperty(true),
         DefaultValue(""),
         Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DataFilteredArgs"),
         
         Infragistics.Web.UI.Framework.SwitchToDesignView(true),

         LocalizedDescription("LD_CV_DataFiltered"),
         
         Editor(@"Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DataFiltered
        {
            get
            {
                return GetProperty(DataFilteredID);
            }
            set
            {
                SetProperty(DataFilteredID, value);
            }
        }

        /// <summary>
        /// Returns the name of the ColumnFilterAdded client-side event that is fired when a filter has been added in a column.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnFilterAddedArgs")]
        
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]

        [LocalizedDescription("LD_CV_ColumnFilterAdded")]
        
        [Editor(@"Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ColumnFilterAdded
        {
            get
            {
                return GetProperty(ColumnFilterAddedID);
            }
            set
            {
                SetProperty(ColumnFilterAddedID, value);
            }
        }
        
        /// <summary>
        /// Returns the name of the FilterDropdownDisplaying client-side event that is fired when a filter is being shown on the client. This can be canceled.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs")]
        
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        
        [LocalizedDescription("LD_CV_FilterDropdownDisplaying")]
        
        [Editor(@"Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string FilterDropdownDisplaying
        {
            get
            {
                return GetProperty(FilterDropdownDisplayingID);
            }
            set
            {
                SetProperty(FilterDropdownDisplayingID, value);
            }
        }

        /// <summary>
        /// Returns the name of the FilterDropdownDisplayed client-side event that is fired when a filter is shown on the client.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs")]
        
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        
        [LocalizedDescription("LD_CV_FilterDropdownDisplayed")]
        
        [Editor(@"Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string FilterDropdownDisplayed
        {
            get
            {
                return GetProperty(FilterDropdownDisplayedID);
            }
            set
            {
                SetProperty(FilterDropdownDisplayedID, value);
            }
        }

        /// <summary>
        /// Returns the name of the FilterDropdownHiding client-side event that is fired when a filter is hiding on the client.  Can be canceled.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs")]
        
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        
        [LocalizedDescription("LD_CV_FilterDropdownHiding")]
        
        [Editor(@"Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string FilterDropdownHiding
        {
            get
            {
                return GetProperty(FilterDropdownHidingID);
            }
            set
            {
                SetProperty(FilterDropdownHidingID, value);
            }
        }

        /// <summary>
        /// Returns the name of the FilterDropdownHidden client-side event that is fired when a filter has been hidden on the client.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs")]
        
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        
        [LocalizedDescription("LD_CV_FilterDropdownHidden")]
        
        [Editor(@"Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string FilterDropdownHidden
        {
            get
            {
                return GetProperty(FilterDropdownHiddenID);
            }
            set
            {
                SetProperty(FilterDropdownHiddenID, value);
            }
        }

        // calculates the autopostback action for a given client event property's ID
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Only the cancelable DataFiltering event is given a forced postback here; every other
            // ID, including DataFiltered and the dropdown events, falls through to the base rule.
            if (indexOfClientEventName == DataFilteringID)
            {
                // The grid's AJAX setting is read each time, so a change to EnableAjax after
                // construction takes effect on the next call.
                if (this.Filtering.Grid.EnableAjax)
                    return AutoPostBackFlag.Async;
                else
                    return AutoPostBackFlag.On;
            }
            // IDs below 7 belong to the base class and keep whatever postback rule it sets.
            return base.PostBackAction(indexOfClientEventName);
        }

        /// <summary>
        /// Order here fixes the ID of each event: the first entry pairs with DataFilteringID (7)
        /// and the last with FilterDropdownHiddenID (13).
        /// </summary>
        static string[] _namesLocal = new string[] {
		"DataFiltering", "DataFiltered", "ColumnFilterAdded", "FilterDropdownDisplaying", "FilterDropdownDisplayed", "FilterDropdownHiding", "FilterDropdownHidden"
	};
    }
}
