namespace Infragistics.Web.UI.GridControls
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data.Common;
    using System.Drawing.Design;
    #region Namespace Related References

    using System.Diagnostics.CodeAnalysis;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Infragistics;
    using Infragistics.Web.UI;
    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.UI.Framework.Data;
	using Infragistics.Web.UI.ListControls;

    #endregion

    /// <summary>
	/// This class contains properties that define the client-side event handlers for a WebDataGrid.
	/// </summary>
	public class FilteringClientEvents : EditableClientEvents
	{
		//region Constants related to the properties that are created in this derived class but are NOT part of the base class.
		#region Constants

		private const int DataFilteringID = 7;
		/// <summary>
		/// These IDs continue directly after the base class's property slots, so they must stay
		/// consecutive and start at 7; changing the base class count means shifting every ID here.
		/// </summary>
		private const int DataFilteredID = 8;
		private const int ColumnFilterAddedID = 9;
		private const int FilterDropdownDisplayingID = 10;
		private const int FilterDropdownDisplayedID = 11;
		private const int FilterDropdownHidingID = 12;
		private const int FilterDropdownHiddenID = 13;
		/// <summary>
		/// Must equal the number of names in _namesLocal and the number of IDs declared above it;
		/// all three are matched up only by position.
		/// </summary>
		private const int NumberOfPropertiesLocal = 7;                      // (in addition to the properties in base class).
		/// <summary>
		/// Total slot count for this class: 7 base slots plus 7 local ones gives 14, so valid IDs
		/// run from 0 to 13. The new keyword hides the base constant, and a class derived from this
		/// one would start its own IDs at 14.
		/// </summary>
		protected new const int NumberOfProperties = DataFilteringID + NumberOfPropertiesLocal;
		
		#endregion

		/// <summary>
		/// Set once in the constructor and never replaced; PostBackAction depends on it to reach
		/// the grid's EnableAjax setting.
		/// </summary>
		private Filtering _gridFiltering;

		/// <summary>
		/// Gets the grid owner’s Filtering instance; this value controls various aspects of the control's filtering.
		/// </summary>
		/// <remarks>
		/// This is a hidden property for internal use only.
		/// </remarks>
		private Filtering Filtering
		{
			get
			{
				return this._gridFiltering;
			}
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="FilteringClientEvents"/> class.
		/// </summary>
		/// <param name="owner">A WebDataGrid instance that owns the client-side event handler.</param>
		/// <param name="gridFiltering">The Filtering behavior of the grid.</param>
		/// <param name="trackViewState">Whether or not view changes are tracked.</param>
		public FilteringClientEvents( WebDataGrid owner, Filtering gridFiltering, bool trackViewState )
            : base( owner, trackViewState )
        {
			// Add the names for this derived class.
			AddNames( _namesLocal );
			// Assigned after AddNames, so name registration in this constructor does not depend on
			// the Filtering instance.
			_gridFiltering = gridFiltering;
		}


		#region Private member variable and property declarations

		//This member variable let's us us remember which list of property names are the names of the client-side event handlers of this object.
		//
		private static string[] _namesLocal = new string[] {
			"DataFiltering",
			"DataFiltered",
			"ColumnFilterAdded",
			"FilterDropdownDisplaying",
			"FilterDropdownDisplayed",
			"FilterDropdownHiding",
			"FilterDropdownHidden"
		};                                                                  // (in addition to the properties in base class).


		#endregion

		#region Client-side event handler property declarations

		/// <summary>
		/// Name of the JavaScript function to fire before filtering is complete. You can cancel the filtering process by setting the 
		/// cancel property in the object returned by the cancel property to true.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelApplyFiltersEventArgs" })]
		[DefaultValue( "" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_CV_DataFiltering" )]
		[SwitchToDesignView(true)]
		public string DataFiltering 
		{
			get
			{
				// The value lives in the base class's property slot for this ID, so it follows
				// that class's view state tracking rather than a field in this class.
				return base.GetProperty( DataFilteringID );
			}
			set
			{
				base.SetProperty( DataFilteringID, value );
			}
		}




		/// <summary>
		/// Name of the JavaScript function to fire after filtering is complete.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DataFilteredArgs" })]
		[DefaultValue( "" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_CV_DataFiltered" )]
		[SwitchToDesignView(true)]
		public string DataFiltered 
		{
			get
			{
				return base.GetProperty( DataFilteredID );
			}
			set
			{
				base.SetProperty( DataFilteredID, value );
			}
		}
		
		
		
		/// <summary>
        /// Name of the JavaScript function to fire when the user adds a new column level filter in the UI, before executing filtering.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnFilterAddedArgs" })]
		[DefaultValue( "" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_CV_ColumnFilterAdded" )]
		[SwitchToDesignView(true)]
		public string ColumnFilterAdded 
		{
			get
			{
				return base.GetProperty( ColumnFilterAddedID );
			}
			set
			{
				base.SetProperty( ColumnFilterAddedID, value );
			}
		}
		
		
		
		/// <summary>
		/// Name of the JavaScript function to fire when the drop-down UI container around the column header cell is about to be displayed.
		/// </summary>
		/// <remarks>
		/// <para>Cancel this dropdown if you want to show a different UI, or if you don't want to show a dropdown
		/// in response to a click on column header. You can cancel setting by the cancel property in the event argument 
		/// object to true.</para>
		/// </remarks>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs" })]
		[DefaultValue( "" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_CV_FilterDropdownDisplaying" )]
		[SwitchToDesignView(true)]
		public string FilterDropdownDisplaying 
		{
			get
			{
				return base.GetProperty( FilterDropdownDisplayingID );
			}
			set
			{
				base.SetProperty( FilterDropdownDisplayingID, value );
			}
		}
		
		
		
		/// <summary>
		/// Name of the JavaScript function to fire after the drop-down UI container around the column header cell is displayed.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs" })]
		[DefaultValue( "" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_CV_FilterDropdownDisplayed" )]
		[SwitchToDesignView(true)]
		public string FilterDropdownDisplayed 
		{
			get
			{
				return base.GetProperty( FilterDropdownDisplayedID );
			}
			set
			{
				base.SetProperty( FilterDropdownDisplayedID, value );
			}
		}
		
		
		
		/// <summary>
		/// Name of the JavaScript function to fire when the drop-down UI container around the column header cell is about to be hidden.
		/// </summary>
		/// <remarks>
		/// <para>Cancel this dropdown if you want don't want it hidden.
		/// You can cancel setting by the cancel property in the event argument object to true.</para>
		/// </remarks>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelDropDownEventArgs" })]
		[DefaultValue( "" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_CV_FilterDropdownHiding" )]
		[SwitchToDesignView(true)]

		public string FilterDropdownHiding 
		{
			get
			{
				return base.GetProperty( FilterDropdownHidingID );
			}
			set
			{
				base.SetProperty( FilterDropdownHidingID, value );
			}
		}
		
		
		
		/// <summary>
		/// Name of the JavaScript function to fire after the drop-down UI container around the column header cell is hidden.
		/// </summary>
		[ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.DropDownEventArgs" })]
		[DefaultValue( "" )]
		[Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
		[NotifyParentProperty( true )]
		[LocalizedDescription( "LD_CV_FilterDropdownHidden" )]
		[SwitchToDesignView(true)]
		public string FilterDropdownHidden 
		{
			get
			{
				return base.GetProperty( FilterDropdownHiddenID );
			}
			set
			{
				base.SetProperty( FilterDropdownHiddenID, value );
			}
		}





		#endregion

		#region Methods



		/// <summary>
		/// Returns a AutoPostBackFlag member based on what kind of value the grid should assume allows the client-side to notify the 
		/// grid that a certain client executed event handler wants a certain type of postback to the server.
		/// </summary>
		/// <param name="indexOfClientEventName">The index of one of the possible client-side events for the grid-- starting with the first 
		/// event declared directly in this class.</param>
		/// <returns>The AutoPostBackFlag for a given client-side event name from this class.</returns>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
			// Implement this function to return a value that allows the client-side to notify the grid that a certain client executed 
			// event handler wants a certain type of postback to the server. 

			// If you return AutoPostBackFlag.On, ASP.NET will do a PostBack no matter the AutoPostBack there. If you return 
			// AutoPostBackFlag.Off, ASP.NET will not do a postback no matter the AutoPostBack there. If you return AutoPostBackFlag.Async,
			// the client-side will decide whether to do an async postback based on the value of the AutoPostBack property of the grid control 
			// (that should then be set to true).


			switch (indexOfClientEventName)
			{
				// DataFiltering is the only event given its own postback rule here; every other
				// index, including the other six filtering events, falls through to the base class
				// mapping below.
				case DataFilteringID:
					// Override for DataFiltering which let's the client decide.
					//
					if (this.Filtering.Grid.EnableAjax == true)
					{
						return AutoPostBackFlag.Async;
					}
					else
					{
						return AutoPostBackFlag.On;
					}
			}


			// Indexes below 7 belong to the base class events, and DataFiltered through
			// FilterDropdownHidden (8 to 13) also get whatever the base class returns for their
			// index.
			return base.PostBackAction(indexOfClientEventName);
		}


		#endregion
	} //end of class FilteringClientEvents
    
}//namespace
