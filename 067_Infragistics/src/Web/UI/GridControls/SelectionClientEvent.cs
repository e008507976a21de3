/*
 * Exposes a selection behavior's client-side event handler names as string properties, and decides
 * for the three "changed" events whether firing them on the client should post back to the server.
 * Each property reads and writes a slot in the base class's property store by a fixed ID, and the
 * IDs follow the order of the names registered in the constructor. PostBackAction combines the
 * selection's auto-postback flags with the grid's EnableAjax setting to pick Off, On or Async.
 * Three EventArgs classes carry the previous and current selected cells, rows or columns to
 * server-side handlers.
 */
using System;
using System.Web.UI;
using System.ComponentModel;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Takes the grid as owner for the base class but keeps the Selection separately, because both
    /// the postback flags and the grid consulted in PostBackAction are reached through it.
    /// </summary>
    public class SelectionClientEvents : BehaviorClientEventsBase
    {
        /// <summary>
        /// Client event names in ID order: element 0 pairs with ID 3 and element 5 with ID 8, so
        /// this array must stay in step with the ID constants below.
        /// </summary>
        private static string[] _namesLocal = new string[] {
            "RowSelectionChanging",
            "RowSelectionChanged",
            "CellSelectionChanging",
            "CellSelectionChanged",
            "ColumnSelectionChanging",
            "ColumnSelectionChanged"
        };
        /// <summary>
        /// Property IDs used by the getters, the setters and PostBackAction; they run from 3 to 8
        /// in the same order as _namesLocal.
        /// </summary>
        private const int RowSelectionChangingID = 3;
        private const int RowSelectionChangedID = 4;
        private const int CellSelectionChangingID = 5;
        private const int CellSelectionChangedID = 6;
        private const int ColumnSelectionChangingID = 7;
        private const int ColumnSelectionChangedID = 8;

        /// <summary>
        /// Equals the length of _namesLocal.
        /// </summary>
        private const int NumberOfPropertiesLocal = 6;
        /// <summary>
        /// Hides the base value; 9 is one more than the highest ID declared here, 8, so it counts
        /// slots 0 through 8.
        /// </summary>
        protected new const int NumberOfProperties = 9;

        /// <summary>
        /// Source of both the AutoPostBackFlags and the Grid that PostBackAction checks.
        /// </summary>
        private Selection _selection;

        /// <summary>
        /// trackViewState is passed straight to the base; the local names are registered before
        /// _selection is set, and nothing in this constructor reads _selection.
        /// </summary>
        public SelectionClientEvents( WebDataGrid owner, Selection selection, bool trackViewState ) : base( owner, trackViewState ) {
            AddNames( _namesLocal );

            _selection = selection;
        }
   
        /// <summary>
        /// Resolved through _selection rather than through the owner handed to the base, so it is
        /// usable only after the constructor has assigned _selection.
        /// </summary>
        private WebDataGrid Grid {
            get {
                return _selection.Grid;
            }
        }

        /// <summary>
        /// These attributes tell the designer which sender and event-args types the client handler
        /// receives, give an empty default, and open the client-side event editor; the same pattern
        /// repeats for each event property below.
        /// </summary>
        [
        NotifyParentProperty( true ),
        ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowSelectionChangingEventArgs" } ),
        DefaultValue( "" ),
        LocalizedDescription("LD_CV_RowSelectionChanging"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        SwitchToDesignView(true)
        ]
        public string RowSelectionChanging {
            // Returns whatever handler name is stored under this ID; the setter writes to the same
            // slot, so the getter and setter IDs must match.
            get { return GetProperty(RowSelectionChangingID); }
            set { SetProperty(RowSelectionChangingID, value); }
        }

        [
        ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.RowSelectionChangedEventArgs" } ),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        LocalizedDescription("LD_CV_RowSelectionChanged"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        SwitchToDesignView(true)
        ]
        public string RowSelectionChanged {
            get { return GetProperty(RowSelectionChangedID); }
            set { SetProperty(RowSelectionChangedID, value); }
        }

        [
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        LocalizedDescription("LD_CV_CellSelectionChanging"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        SwitchToDesignView(true),
        ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellSelectionChangingEventArgs" } )
        ]
        public string CellSelectionChanging {
            get { return GetProperty(CellSelectionChangingID); }
            set { SetProperty(CellSelectionChangingID, value); }
        }

        [
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        LocalizedDescription("LD_CV_CellSelectionChanged"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        SwitchToDesignView(true),
        ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CellSelectionChangedEventArgs" } )
        ]
        public string CellSelectionChanged {
            get { return GetProperty(CellSelectionChangedID); }
            set { SetProperty(CellSelectionChangedID, value); }
        }

        [
        ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnSelectionChangingEventArgs" } ),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        LocalizedDescription("LD_CV_ColumnSelectionChanging"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        SwitchToDesignView(true)
        ]
        public string ColumnSelectionChanging {
            get { return GetProperty(ColumnSelectionChangingID); }
            set { SetProperty(ColumnSelectionChangingID, value); }
        }

        [
        ClientSideEventArguments( new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ColumnSelectionChangedEventArgs" } ),
        DefaultValue( "" ),
        NotifyParentProperty( true ),
        LocalizedDescription("LD_CV_ColumnSelectionChanged"),
        Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        SwitchToDesignView(true)
        ]
        public string ColumnSelectionChanged {
            get { return GetProperty(ColumnSelectionChangedID); }
            set { SetProperty(ColumnSelectionChangedID, value); }
        }
        
        /// <summary>
        /// Only the three Changed events can be routed to a postback here, and the Changing events
        /// and any other index fall through to the base class. For a handled event the flag is
        /// checked first, then EnableAjax. For example, ColumnSelectionChangedID 8 with its flag
        /// true and EnableAjax true returns Async, while the same case with EnableAjax false
        /// returns On.
        /// </summary>
        protected override Infragistics.Web.UI.Framework.AutoPostBackFlag PostBackAction( int indexOfClientEventName ) {
            // A false CellSelectionChanged flag yields Off whatever EnableAjax is set to.
            if ( indexOfClientEventName == CellSelectionChangedID ) {
                if ( _selection.AutoPostBackFlags.CellSelectionChanged == false )
                {
                    return Infragistics.Web.UI.Framework.AutoPostBackFlag.Off;
                }
                else if (Grid.EnableAjax == false)
                {
                    return Infragistics.Web.UI.Framework.AutoPostBackFlag.On;
                }
                else
                {
                    return Infragistics.Web.UI.Framework.AutoPostBackFlag.Async;
                }
            }

            // The same three-way choice as for cells, driven by the column flag.
            if ( indexOfClientEventName == ColumnSelectionChangedID )
            {
              if ( _selection.AutoPostBackFlags.ColumnSelectionChanged == false )
              {
                return Infragistics.Web.UI.Framework.AutoPostBackFlag.Off;
              }
              else if (Grid.EnableAjax == false)
              {
                return Infragistics.Web.UI.Framework.AutoPostBackFlag.On;
              }
              else
              {
                return Infragistics.Web.UI.Framework.AutoPostBackFlag.Async;
              }
            }
        
            // The same choice again for rows; the order of these three checks does not matter
            // because each ID is distinct.
            if ( indexOfClientEventName == RowSelectionChangedID ) {
                if ( _selection.AutoPostBackFlags.RowSelectionChanged == false ) {
                    return Infragistics.Web.UI.Framework.AutoPostBackFlag.Off;
                }
                else if (Grid.EnableAjax == false) {
                    return Infragistics.Web.UI.Framework.AutoPostBackFlag.On;
                }
                else {
                    return Infragistics.Web.UI.Framework.AutoPostBackFlag.Async;
                }
            }

            // Indexes 3, 5 and 7 (the Changing events) and any index this class does not define
            // reach this line.
            return base.PostBackAction( indexOfClientEventName );
        }
    }

    /// <summary>
    /// Pairs the cell selection before and after a change. The constructor stores both collections
    /// as given and the class offers no setters, so handlers can only read them.
    /// </summary>
    public class SelectedCellEventArgs : EventArgs{
        private SelectedCellCollection previousSelectedCells;
        private SelectedCellCollection currentSelectedCells;

        /// <summary>
        /// Neither argument is checked for null, so the getters return null if a null was passed
        /// in.
        /// </summary>
        public SelectedCellEventArgs(SelectedCellCollection previousSelectedCells, SelectedCellCollection currentSelectedCells)
        {
            this.previousSelectedCells = previousSelectedCells;
            this.currentSelectedCells = currentSelectedCells;
        }

        public SelectedCellCollection PreviousSelectedCells
        {
            get { return this.previousSelectedCells; }
        }

        public SelectedCellCollection CurrentSelectedCells
        {
            get { return this.currentSelectedCells; }
        }
    }

    /// <summary>
    /// Pairs the row selection before and after a change, read-only after construction like the
    /// cell version.
    /// </summary>
    public class SelectedRowEventArgs : EventArgs
    {
      private SelectedRowCollection  previousSelectedRows;
      private SelectedRowCollection  currentSelectedRows;

        /// <summary>
        /// Both collections are stored without any null checks.
        /// </summary>
        public SelectedRowEventArgs( SelectedRowCollection previousSelectedRows, SelectedRowCollection currentSelectedRows) {
            this.previousSelectedRows = previousSelectedRows;
            this.currentSelectedRows = currentSelectedRows;
        }

        public SelectedRowCollection PreviousSelectedRows {
            get { return this.previousSelectedRows; }
        }

        public SelectedRowCollection CurrentSelectedRows {
            get { return this.currentSelectedRows; }
        }
    }

  /// <summary>
  /// Pairs the column selection before and after a change, following the same read-only pattern as
  /// the cell and row classes.
  /// </summary>
  public class SelectedColumnEventArgs : EventArgs
  {
    private SelectedColumnCollection previousSelectedColumns;
    private SelectedColumnCollection currentSelectedColumns;

    /// <summary>
    /// Both collections are stored without any null checks, so a null argument comes back unchanged
    /// from its getter.
    /// </summary>
    public SelectedColumnEventArgs(SelectedColumnCollection previousSelectedColumns, SelectedColumnCollection currentSelectedColumns) {
      this.previousSelectedColumns = previousSelectedColumns;
      this.currentSelectedColumns = currentSelectedColumns;
    }

    public SelectedColumnCollection PreviousSelectedColumns {
      get { return this.previousSelectedColumns; }
    }

    public SelectedColumnCollection CurrentSelectedColumns {
      get { return this.currentSelectedColumns; }
    }
  }
}
