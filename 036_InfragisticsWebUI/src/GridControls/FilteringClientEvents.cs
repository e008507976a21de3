using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Infragistics.Web.UI;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.ListControls;


namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Exposes the names of the browser-side handlers for the grid's filtering events, stored by
    /// index alongside the inherited editing events.
    /// </summary>
    public class FilteringClientEvents : EditableClientEvents
    {
		/// <summary>
		/// IDs 7 to 13 continue the base class's index range and must line up, in order, with the
		/// entries of _namesLocal added in the constructor.
		/// </summary>
		private const int DataFilteringID = 7;
		private const int DataFilteredID = 8;
		private const int ColumnFilterAddedID = 9;
		private const int FilterDropdownDisplayingID = 10;
		private const int FilterDropdownDisplayedID = 11;
		private const int FilterDropdownHidingID = 12;
		private const int FilterDropdownHiddenID = 13;
        /// <summary>
        /// Must equal the count of IDs and names declared here; NumberOfProperties sums it with the
        /// base count to size the property storage.
        /// </summary>
        private const int NumberOfPropertiesLocal = 7; //change this everytime u add a new event
        /// <summary>
        /// "new" hides the base constant so classes deriving from this one can add their own events
        /// after index 13.
        /// </summary>
        protected new const int NumberOfProperties = EditableClientEvents.NumberOfProperties + NumberOfPropertiesLocal;
        /// <summary>
        /// Order matters: AddNames appends these after the base names, so each entry's position
        /// must match its ID constant.
        /// </summary>
        private static string[] _namesLocal = new string[] {
		"DataFiltering",
		"DataFiltered",
		"ColumnFilterAdded",
		"FilterDropdownDisplaying",
		"FilterDropdownDisplayed",
		"FilterDropdownHiding",
		"FilterDropdownHidden"
        };

		/// <summary>
		/// Gets a reference to the Filtering object, which is often commonly used by the classes that derive from this.
		/// </summary>
        private Filtering Filtering
        {
            get { return this._gridFiltering; }
        }

		private Filtering _gridFiltering;

        /// <summary>
        /// Constructor
        /// </summary>
        public FilteringClientEvents(WebDataGrid owner, Filtering gridFiltering, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Registers the local names before any property access so that GetProperty and
            // SetProperty can resolve IDs 7 to 13.
            this.AddNames(_namesLocal);
            // Kept so PostBackAction can read the grid's EnableAjax setting when the server round
            // trip is chosen.
            this._gridFiltering = gridFiltering;
        }


		/// <summary>
		/// Gets/Sets the name of client side function called when the DataFiltering event occurs.
		/// </summary>
		/// <remarks>
		/// This is a cancelable event.
		[LocalizedDescription("LD_CV_DataFiltering")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelApplyFiltersEventArgs" })]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DataFiltering
		{
			get
			{
				// Returns the handler name stored under this event's index, with the empty string
				// as the designer default.
				return GetProperty( DataFilteringID );
			}
			set
			{
				// Stores the handler name under the fixed index; the value is persisted through
				// view state when tracking is on.
				SetProperty( DataFilteringID, value );
			}
		}

		/// <summary>
		/// Gets/Sets the name of client side function called when the DataFiltered event occurs.
		/// </summary>
		/// <remarks>
		/// This is a notification event that is raised sometime after filtering is applied on the client.
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DataFilteredArgs" })]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_DataFiltered")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string DataFiltered
		{
			get
			{
				return GetProperty( DataFilteredID );
			}
			set
			{
				SetProperty( DataFilteredID, value );
			}
		}

		/// <summary>
		/// Gets/Sets the name of client side function called when the ColumnFilterAdded event occurs.
		/// </summary>
		/// <remarks>
		/// This is a notification event that is raised sometime after column filter has been added.
		[DefaultValue("")]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnFilterAddedArgs" })]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ColumnFilterAdded")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		public string ColumnFilterAdded
		{
			get
			{
				return GetProperty( ColumnFilterAddedID );
			}
			set
			{
				SetProperty( ColumnFilterAddedID, value );
			}
		}

		/// <summary>
		/// Gets/Sets the name of client side function called when the FilterDropdownDisplaying event occurs.
		/// </summary>
		/// <remarks>
		/// This is a cancelable event.
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs" })]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_FilterDropdownDisplaying")]
		public string FilterDropdownDisplaying
		{
			get
			{
				return GetProperty( FilterDropdownDisplayingID );
			}
			set
			{
				SetProperty( FilterDropdownDisplayingID, value );
			}
		}

		/// <summary>
		/// Gets/Sets the name of client side function called when the FilterDropdownDisplayed event occurs.
		/// </summary>
		/// <remarks>
		/// This is a notification event that is raised sometime after the filter dropdown is displayed.
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_FilterDropdownDisplayed")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs" })]
		[NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
		public string FilterDropdownDisplayed
		{
			get
			{
				return GetProperty( FilterDropdownDisplayedID );
			}
			set
			{
				SetProperty( FilterDropdownDisplayedID, value );
			}
		}

		/// <summary>
		/// Gets/Sets the name of client side function called when the FilterDropdownHiding event occurs.
		/// </summary>
		/// <remarks>
		/// This is a cancelable event.
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs" })]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_FilterDropdownHiding")]
		[SwitchToDesignView(true)]
		public string FilterDropdownHiding
		{
			get
			{
				return GetProperty( FilterDropdownHidingID );
			}
			set
			{
				SetProperty( FilterDropdownHidingID, value );
			}
		}

		/// <summary>
		/// Gets/Sets the name of client side function called when the FilterDropdownHidden event occurs.
		/// </summary>
		/// <remarks>
		/// This is a notification event that is raised sometime after the filter dropdown is hidden.
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs" })]
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_FilterDropdownHidden")]
		public string FilterDropdownHidden
		{
			get
			{
				return GetProperty( FilterDropdownHiddenID );
			}
			set
			{
				SetProperty( FilterDropdownHiddenID, value );
			}
		}

		/// <summary>
		/// Indicates whether PostbackControl or Ajax needs to be invoked for the events.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only DataFiltering forces a round trip; the dropdown and notification events fall
			// back to the base behavior.
			switch( indexOfClientEventName )
			{
				case DataFilteringID:
					{
						// Starting a filter always reaches the server: as an asynchronous
						// partial-page request when Ajax is enabled on the grid, otherwise as a
						// full postback.
						if( this.Filtering.Grid.EnableAjax )
							return AutoPostBackFlag.Async;
						else
							return AutoPostBackFlag.On;
					}
			}
			// Any index not handled here, including the base class's own events, keeps whatever
			// the base decides.
			return base.PostBackAction( indexOfClientEventName );
		}
	}
}
