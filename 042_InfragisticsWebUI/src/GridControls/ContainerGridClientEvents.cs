/*
 * Holds the client-side JavaScript handler strings for twelve container-grid events on top of
 * those of the base GridClientEvents, and picks the postback behavior for one of them. The
 * constructor registers the twelve local event names with the base, and each public string
 * property reads or writes its handler through GetProperty and SetProperty with a numeric ID. The
 * local IDs continue from 20, so they occupy slots 20 to 31 and NumberOfProperties comes to 32.
 * PostBackAction is asked with an event index and only changes the answer for Populating, handing
 * every other index to the base.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Design;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Owned by a ContainerGrid, which is passed to the base with the view-state tracking flag;
	/// PostBackAction later casts Owner back to ContainerGrid to reach its MainGrid.
	/// </summary>
	public class ContainerGridClientEvents : GridClientEvents
	{

        #region Constants

        /// <summary>
        /// Local event names; the name at index k pairs with the ID 20 + k below. For example,
        /// RowExpanded sits at index 3 and RowExpandedID is 20 + 3 = 23.
        /// </summary>
        private static string[] _namesLocal = new string[]
		{
            "Populating",
            "Populated",
            "RowExpanding",
            "RowExpanded",
            "RowCollapsing",
            "RowCollapsed",
            "GroupedRowExpanding",
            "GroupedRowExpanded",
            "GroupedRowCollapsing",
            "GroupedRowCollapsed",
            "GroupedColumnsChanging",
            "GroupedColumnsChanged"
		};

        /// <summary>
        /// Each ID is 20 plus the position of the same name in _namesLocal. Inserting or reordering
        /// a name means renumbering the IDs after it and updating NumberOfPropertiesLocal so the
        /// pairing holds.
        /// </summary>
        private const int PopulatingID = 20 + 0;
        private const int PopulatedID = 20 + 1;
        private const int RowExpandingID = 20 + 2;
        private const int RowExpandedID = 20 + 3;
        private const int RowCollapsingID = 20 + 4;
        private const int RowCollapsedID = 20 + 5;
        private const int GroupedRowExpandingID = 20 + 6;
        private const int GroupedRowExpandedID = 20 + 7;
        private const int GroupedRowCollapsingID = 20 + 8;
        private const int GroupedRowCollapsedID = 20 + 9;
        private const int GroupedColumnsChangingID = 20 + 10;
        private const int GroupedColumnsChangedID = 20 + 11;

        /// <summary>
        /// Equals the length of _namesLocal (12). NumberOfProperties = 20 + 12 = 32 is one past the
        /// last local ID, so a derived class can start numbering its own IDs at 32.
        /// </summary>
        private const int NumberOfPropertiesLocal = 12;
        protected const int NumberOfProperties = 20 + NumberOfPropertiesLocal;

		#endregion // Constants
		
		#region Constructor
		public ContainerGridClientEvents( ContainerGrid owner, bool trackViewState )
            : base( owner, trackViewState )
		{
            // Registers the twelve local names with the base, in the same order as the ID offsets.
            AddNames( _namesLocal );
        }

		#endregion // Constructor

        #region Properties

        #region Public Properties

        #region Populating

        /// <summary>
        /// Javascript callback function fired just before a new data request is sent to the server, triggered by the code in a code snippet.
        /// </summary>
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsPopulating")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.CancelContainerGridRowEventArgs")]
        public string Populating
        {
            // Reads the handler string stored under ID 20; DefaultValue("") marks the empty string
            // as the unset value for designer serialization.
            get
            {
                return this.GetProperty(PopulatingID);
            }
            set
            {
                this.SetProperty(PopulatingID, value);
            }
        }

        #endregion  //Populating

        #region Populated

        /// <summary>
        /// Unlike Populating, the declared client arguments are sender and the populated row itself
        /// rather than an event-args object.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsPopulated")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "row", "Infragistics.Web.UI.ContainerGridRow")]
        public string Populated
        {
            get
            {
                return this.GetProperty(PopulatedID);
            }
            set
            {
                this.SetProperty(PopulatedID, value);
            }
        }
        #endregion //Populated

        #region RowExpanding

        /// <summary>
        /// Declares CancelContainerGridRowEventArgs as its client argument type, the same as
        /// Populating and RowCollapsing, while RowExpanded and RowCollapsed declare
        /// ContainerGridRowEventArgs.
        /// </summary>
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsRowExpanding")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.CancelContainerGridRowEventArgs")]
        public string RowExpanding
        {
            get
            {
                return this.GetProperty(RowExpandingID);
            }
            set
            {
                this.SetProperty(RowExpandingID, value);
            }
        }

        #endregion //RowExpanding

        #region RowExpanded
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsRowExpanded")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.ContainerGridRowEventArgs")]
        public string RowExpanded
        {
            get
            {
                // Handler string stored under ID 23.
                return this.GetProperty(RowExpandedID);
            }
            set
            {
                this.SetProperty(RowExpandedID, value);
            }
        }
        #endregion //RowExpanded

        #region RowCollapsing
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsRowCollapsing")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.CancelContainerGridRowEventArgs")]
        public string RowCollapsing
        {
            get
            {
                return this.GetProperty(RowCollapsingID);
            }
            set
            {
                // Stores the handler string under ID 24; the value is kept as given, and an empty
                // string matches the DefaultValue.
                this.SetProperty(RowCollapsingID, value);
            }
        }
        #endregion //RowCollapsing

        #region RowCollapsed
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsRowCollapsed")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.ContainerGridRowEventArgs")]
        public string RowCollapsed
        {
            get
            {
                return this.GetProperty(RowCollapsedID);
            }
            set
            {
                this.SetProperty(RowCollapsedID, value);
            }
        }
        #endregion //RowCollapsed

        #region GroupedRowExpanding

        /// <summary>
        /// The four grouped-row events declare CancelGroupedRowEventArgs for the -ing forms and
        /// GroupedRowEventArgs for the -ed forms, separate from the ContainerGridRow argument types
        /// used for ordinary row expansion.
        /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsGroupedRowExpanding")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.CancelGroupedRowEventArgs")]
        public string GroupedRowExpanding
        {
            get
            {
                return this.GetProperty(GroupedRowExpandingID);
            }
            set
            {
                this.SetProperty(GroupedRowExpandingID, value);
            }
        }

        #endregion //GroupedRowExpanding

        #region GroupedRowExpanded

        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsGroupedRowExpanded")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.GroupedRowEventArgs")]
        public string GroupedRowExpanded
        {
            get
            {
                // Handler string stored under ID 27.
                return this.GetProperty(GroupedRowExpandedID);
            }
            set
            {
                this.SetProperty(GroupedRowExpandedID, value);
            }
        }

        #endregion //GroupedRowExpanded

        #region GroupedRowCollapsing

        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsGroupedRowCollapsing")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.CancelGroupedRowEventArgs")]
        public string GroupedRowCollapsing
        {
            get
            {
                return this.GetProperty(GroupedRowCollapsingID);
            }
            set
            {
                // Stores the handler string under ID 28.
                this.SetProperty(GroupedRowCollapsingID, value);
            }
        }
        #endregion //GroupedRowCollapsing

        #region GroupedRowCollapsed

        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsGroupedRowCollapsed")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.GroupedRowEventArgs")]
        public string GroupedRowCollapsed
        {
            get
            {
                return this.GetProperty(GroupedRowCollapsedID);
            }
            set
            {
                this.SetProperty(GroupedRowCollapsedID, value);
            }
        }
        #endregion //GroupedRowCollapsed

        #region GroupedColumnsChanging
        /// <summary>
        /// Javascript callback function fired before the Grouping Area of the WebHierachicalDataGrid gets changed in consequence of a user action.
        /// </summary>
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsGroupedColumnsChanging")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.CancelGroupedColumnsEventArgs")]
        public string GroupedColumnsChanging
        {
            get
            {
                // Handler string stored under ID 30, the second-to-last local slot.
                return this.GetProperty(GroupedColumnsChangingID);
            }
            set
            {
                this.SetProperty(GroupedColumnsChangingID, value);
            }
        }
        #endregion //GroupedColumnsChanging

        #region GroupedColumnsChanged
        /// <summary>
        /// Javascript callback function fired after the Grouping Area of the WebHierachicalDataGrid gets changed in consequence of a user action.
        /// </summary>
        [Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_WHDGEventsGroupedColumnsChanged")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.ContainerGrid", "eventArgs", "Infragistics.Web.UI.GroupedColumnsEventArgs")]
        public string GroupedColumnsChanged
        {
            get
            {
                return this.GetProperty(GroupedColumnsChangedID);
            }
            set
            {
                // Stores under ID 31, the last local slot; NumberOfProperties (32) is one past it.
                this.SetProperty(GroupedColumnsChangedID, value);
            }
        }
        #endregion //GroupedColumnsChanged

        #endregion //Public Properties

        #endregion // Properties
        /// <summary>
        /// Overriden. Determines what postback action the control should take in case a given events is fired on the client.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
        {
            // Direct cast, so Owner must be a ContainerGrid or this throws InvalidCastException.
            // MainGrid may be null, which the check below allows for.
            WebHierarchicalDataGrid grid = ( (ContainerGrid) this.Owner ).MainGrid;

            // Only Populating gets special handling here. Every other index, including the base's
            // own events below 20, falls through to base.PostBackAction.
            if ( indexOfClientEventName == PopulatingID )
            {
                // A negative InitialDataBindDepth leaves Populating to the base. For example, with
                // depth -1 the base decides; with depth 0 or more this method picks the flag
                // itself.
                if ( grid != null && grid.InitialDataBindDepth >= 0 )
                {
                    // EnableAjax true returns Async; false returns On.
                    if ( grid.EnableAjax )
                        return AutoPostBackFlag.Async;
                    else
                        return AutoPostBackFlag.On;
                }
            }

            return base.PostBackAction( indexOfClientEventName );
        }

	}
}
