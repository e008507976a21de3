/*
 * Runs the server-side side of a WebHierarchicalDataGrid: its style roles and CSS file, script
 * registration, view state, client state and client callbacks. Client objects are saved as
 * grouping settings, then a band count, then one entry per band. LoadClientObjects reads them back
 * in that order and keeps the band data until LoadClientStateForBands applies it.
 * LoadAdditionalClientState passes each client action to the grouping settings and keeps the
 * returned callback action, which SaveClientProperties writes back as cbAct and cbBnd. The inner
 * GridView's RunBot descriptors are registered together with the grid's own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
    #region HierarchicalGridBot

    internal class HierarchicalGridBot : RunBot
    {
        #region Consts

        /// <summary>
        /// Prefix for the CSS class names in the role selectors of AppStyleInfo; it is also handed
        /// to AppStyleInfo together with CssFileName.
        /// </summary>
        internal protected const string CssStylePrefix = "ighg_";
        internal protected const string CssFileName = "ig_hierarchicalDataGrid.css";

        #endregion //Consts

        #region Members

        private WebHierarchicalDataGrid _grid;

        /// <summary>
        /// Raw per-band client state from the last LoadClientObjects, held until
        /// LoadClientStateForBands applies it. It is not set when the client reports zero bands.
        /// </summary>
        private object[] _bandsObjectData;
        /// <summary>
        /// Result of the last grouping callback handled in LoadAdditionalClientState. When
        /// non-null, SaveClientProperties sends its action and band address to the client.
        /// </summary>
        private WHDG_CallBackAction _callbackAction;

        #endregion //Members

        #region Constructor

        public HierarchicalGridBot( IControlMain controlMain )
            : base( controlMain )
        {
            // The as-cast yields null for any other control type, and every member that goes
            // through Grid would then fail. controlMain must therefore be a
            // WebHierarchicalDataGrid.
            this._grid = controlMain as WebHierarchicalDataGrid;
        }

        #endregion //Constructor

        #region Properties

        public WebHierarchicalDataGrid Grid
        {
            get
            {
                return this._grid;
            }
        }

        #endregion //Properties

        #region Base class overrides

        #region AppStyleInfo

        protected override AppStyleInfo AppStyleInfo()
        {
            // Roles given only a name rely on the RoleInfo defaults. Roles given a selector build
            // it from CssStylePrefix plus the style-set placeholder. For example, GroupedRow
            // targets the TD cells of a TBODY>TR whose class is the prefix, then the placeholder,
            // then GroupedRow.
            RoleInfo[] roles = new RoleInfo[] {
                new RoleInfo("Control", 0, null, 0),
                new RoleInfo( "ExpandButton" ),
                new RoleInfo( "ExpandableArea", -1, String.Format("TBODY>TR>TD.{0}ExpandableArea", CssStylePrefix+ StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 1000 )
              , new RoleInfo( "ExpansionColumnHeader" )
              , new RoleInfo( "ExpansionColumn" )
              , new RoleInfo( "ExpansionColumnFooter"  )
              , new RoleInfo( "GroupArea" )
              , new RoleInfo( "GroupIndentHeaderCell" )
              , new RoleInfo( "GroupIndentFooterCell" )
              , new RoleInfo( "GroupIndentAddNewRowCell" )
              , new RoleInfo( "GroupIndentCell", -1, String.Format("TBODY>TR>TD.{0}GroupIndentCell", CssStylePrefix+ StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 1200 )
              , new RoleInfo( "GroupedRow", -1, String.Format("TBODY>TR.{0}GroupedRow>TD", CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 1100)
              , new RoleInfo( "GroupedColumn" )
              , new RoleInfo( "GroupedColumnRightEdge" )
              , new RoleInfo( "GroupedColumnRightEdgeEnd" )
              , new RoleInfo( "GroupedBand" )
              , new RoleInfo( "GroupedBandRightEdge" )
              , new RoleInfo( "ColumnGroupingTopDragIndicator" )
              , new RoleInfo( "ColumnGroupingMiddleDragIndicator" )
              , new RoleInfo( "ColumnGroupingBottomDragIndicator" )
              , new RoleInfo( "GroupedColumnLeftEdge" )
              , new RoleInfo( "MergedCell", -1, String.Format("TBODY>TR>TD.{0}MergedCell", CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder))
              , new RoleInfo( "MergedCellAlt", -1, String.Format("TBODY>TR>TD.{0}MergedCellAlt", CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder))
              , new RoleInfo( "MergedCellTop", -1, String.Format("TBODY>TR>TD.{0}MergedCellTop", CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder))
              , new RoleInfo( "MergedCellAltTop", -1, String.Format( "TBODY>TR>TD.{0}MergedCellAltTop", CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder))
              , new RoleInfo( "MergedCellBottom", -1, String.Format( "TBODY>TR>TD.{0}MergedCellBottom", CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder))
              , new RoleInfo( "MergedCellAltBottom", -1, String.Format("TBODY>TR>TD.{0}MergedCellAltBottom", CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder))
              , new RoleInfo( "MergedCellExpanded", -1, String.Format("TBODY>TR>TD.{0}MergedCellExpanded", CssStylePrefix + StyleInfoCatalog.SelectorStyleSetNamePlaceHolder) )
            };
            // Registers the roles under the WebHierarchicalDataGrid name with the CSS file and
            // prefix defined above.
            AppStyleInfo info = new AppStyleInfo( "WebHierarchicalDataGrid", CssFileName, CssStylePrefix, roles );
            return info;
        }

        #endregion //AppStyleInfo

        #region CreateStyleBot

        protected override StyleBot CreateStyleBot()
        {
            return new HierarchicalGridStyleBot( this.Control, this );
        }

        #endregion //CreateStyleBot

        #region PopulateScriptDescriptor

        protected internal override void PopulateScriptDescriptor( System.Web.UI.ScriptBehaviorDescriptor descriptor )
        {
            base.PopulateScriptDescriptor( descriptor );

            // The client component takes the grid's ID as its name and the client-side
            // WebHierarchicalDataGrid as its type. Both settings overwrite whatever
            // base.PopulateScriptDescriptor set.
            descriptor.Name = this.Grid.ID;
            descriptor.Type = "Infragistics.Web.UI.WebHierarchicalDataGrid";
        }

        #endregion //PopulateScriptDescriptor

        #region RegisterIScriptControlScript

        protected override void RegisterIScriptControlScript( Control c, ArrayList scripts )
        {
            // During a callback, the grid's own GridView is the only ContainerGrid whose script
            // gets registered; other ContainerGrids are skipped. Controls that are not
            // ContainerGrids always go to the base.
            if( c is ContainerGrid )
            {
                if( this.IsCallback && c != this.Grid.GridView )
                    return;
            }

            base.RegisterIScriptControlScript( c, scripts );
        }

        #endregion //RegisterIScriptControlScript

        #region RegisterScriptDescriptors

        public override void RegisterScriptDescriptors()
        {
            base.RegisterScriptDescriptors();

            GridView gridView = this.Grid.GridView;
            RunBot gridRunBot = gridView.RunBot;

            // The GridView has its own RunBot, so its descriptors are registered explicitly right
            // after the grid's.
            gridRunBot.RegisterScriptDescriptors();
        }

        #endregion //RegisterScriptDescriptors

        #region SaveClientProperties

        protected override void SaveClientProperties()
        {
            // Short client keys: gvId is the GridView's client ID, anim the serialized
            // expand/collapse animation, dataMem and key the grid's DataMember and Key, and idxAdr
            // its band index address.
            this.WriteClientOnlyProperty( "gvId", this.Grid.GridView.ClientID );
            this.WriteClientOnlyProperty( "anim", this.Grid.ExpandCollapseAnimation.SaveToClient() );
            this.WriteClientOnlyProperty( "dataMem", this.Grid.DataMember );
            this.WriteClientOnlyProperty( "key", this.Grid.Key );
            this.WriteClientOnlyProperty( "idxAdr", ((IBand)this.Grid).BandIndexAddress );
            // Set only when LoadAdditionalClientState got a callback action back from the grouping
            // settings.
            if (this._callbackAction != null)
            {
                this.WriteClientOnlyProperty("cbAct", _callbackAction.Action);

                //We shoud send also the address because we might be asked to restore it
                this.WriteClientOnlyProperty("cbBnd", _callbackAction.BandAddress);
            }

            base.SaveClientProperties();
        }

        #endregion // SaveClientProperties

        #region State Management

        #region SaveViewState

        protected override object SaveViewState()
        {
            // Fixed four-slot layout that LoadViewState reads by index: 0 is the base state, 1 the
            // expand button, 2 the collapse button and 3 the grouping settings. A button that
            // HasExpandButton or HasCollapseButton reports absent stores null.
            ArrayList list = new ArrayList(4)
            { 
                base.SaveViewState()
              , this.Grid.HasExpandButton ? ((IStateManager)this.Grid.ExpandButton).SaveViewState() : null
              , this.Grid.HasCollapseButton ? ((IStateManager)this.Grid.CollapseButton).SaveViewState() : null
              , ((IStateManager)this.Grid.GroupingSettings).SaveViewState()
            };

            return list;
        }

        #endregion // SaveViewState

        #region LoadViewState

        protected override void LoadViewState( object savedState )
        {
            // savedState must be the ArrayList built by SaveViewState. Null slots are skipped, so
            // an absent button's state is left untouched.
            ArrayList list = (ArrayList)savedState;

            base.LoadViewState( list[0] );

            if( list[1] != null )
                ((IStateManager)this.Grid.ExpandButton).LoadViewState( list[1] );

            if( list[2] != null )
                ((IStateManager)this.Grid.CollapseButton).LoadViewState( list[2] );

            if( list[3] != null )
                ((IStateManager)this.Grid.GroupingSettings).LoadViewState( list[3] );
        }

        #endregion // LoadViewState

        #region SupportsAjaxIndicator
        /// <summary>
        /// Overriden. Indicates whether the control supports processing ajax requests and handling ajax responses.
        /// </summary>
        protected override bool SupportsAjaxIndicator
        {
            get
            {
                return true;
            }
        }
        #endregion // SupportsAjaxIndicator

        #region SaveClientObjects
        /// <summary>
        /// Called to collect the state objects that should be serialized.
        /// </summary>
        /// <param name="propertyObjectList">An array list to collect the state objects.</param>
        protected override void SaveClientObjects(ArrayList propertyObjectList)
        {
            base.SaveClientObjects(propertyObjectList);

            // The order here is the order LoadClientObjects reads: grouping settings first, then
            // the band count, then the bands.
            propertyObjectList.Add(this.Grid.GroupingSettings);

            //save bands count so that on the client we know how many bands the WHDG has
            BandsCountObj countObj = new BandsCountObj();
            // The count tells the client and LoadClientObjects how many band entries follow.
            countObj.Count = this.Grid.Bands.Count;
            propertyObjectList.Add(countObj);
            
            //Save state for bands as well (i.e. sorting, grouping, filtering).
            foreach ( Band band in this.Grid.Bands )
            {
                propertyObjectList.Add(band);
            }
        }
        #endregion // SaveClientObjects

        #region LoadClientObjects
        protected override int LoadClientObjects(object[] objects)
        {
            // i is the index just past the base's objects. For example, if it is 3, the grouping
            // settings come from objects[3], the band count from objects[4] and the bands from
            // objects[5] onward.
            int i = base.LoadClientObjects(objects);

            ((IClientState)this.Grid.GroupingSettings).LoadClientState(objects[i] as object[]);
            i++;

            BandsCountObj countObj = new BandsCountObj();
            ((IClientState)countObj).LoadClientState(objects[i] as object[]);
            i++;

            // With a count of 0 the band array is not replaced, so any earlier value remains (null
            // at first).
            if (countObj.Count > 0)
            {
                this._bandsObjectData = new object[countObj.Count];
                for (int j = 0; j < this._bandsObjectData.Length; j++)
                {
                    this._bandsObjectData[j] = objects[i + j] as object[];
                }
            }
            
            // Continuing the example with two bands, 5 + 2 = 7 is returned as the next unread
            // index. This offset uses the server's band count, while the copy loop above uses the
            // client's count.
            return ( i + this.Grid.Bands.Count );
        }
        #endregion //LoadClientObjects

        #region DeferLoadPostDataProcessing
        /// <summary>
        /// The GridView has to complete all the data operations before we can process
        /// the data processing requests from the client
        /// </summary>
        protected override bool DeferLoadPostDataProcessing
        {
            get
            {
                return true;
            }
        }
        #endregion // DeferLoadPostDataProcessing

        #region LoadClientStateForBands

        internal void LoadClientStateForBands()
        {
            // Nothing is applied for an invisible grid or when no band entries were stored.
            if (!this.Grid.Visible )
                return;

            if (this._bandsObjectData == null)
                return;
            if (this._bandsObjectData.Length == 0)
                return;

            // Entry i goes to Grid.Bands[i], so the stored array is expected to hold at least as
            // many entries as the grid has bands.
            for (int i = 0; i < this.Grid.Bands.Count; i++)
            {
                ((IClientState)this.Grid.Bands[i]).LoadClientState(this._bandsObjectData[i] as object[]);
            }
        }

        #endregion //LoadClientStateForBands

        #region LoadAdditionalClientState
        /// <summary>
        /// Processes the additional state i.e. the callbacks.It is used by inherited classes like the containerGrid which is available only after the pre rendering time
        /// </summary>
        protected override void PreLoadAdditionalClientState(object state)
        {
            try
            {
                // Each element is a dictionary with optional "type" (string) and "value"
                // (dictionary) keys. Elements without a type are skipped, and value may be null
                // when it is passed on.
                foreach (object o in state as object[])
                {
                    Dictionary<string, object> stateElement = o as Dictionary<string, object>;

                    Dictionary<string, object> stateElementValue = null;

                    if (stateElement.ContainsKey("value"))
                    {
                        stateElementValue = stateElement["value"] as Dictionary<string, object>;
                    }

                    string stateElementType = null;
                    if (stateElement.ContainsKey("type"))
                    {
                        stateElementType = stateElement["type"] as string;
                    }

                    if (stateElementType != null && stateElement != null)
                    {
                        // Each typed element goes to the grid's own ProcessCallBack together with
                        // its value.
                        this.Grid.ProcessCallBack(stateElementType, stateElementValue);
                    }
                }
            }
            catch (Exception)
            {
                // A failure is swallowed and turned into GridView.IsError only when the GridView
                // has an error template and Ajax is off. Otherwise the original exception is
                // rethrown unchanged.
                if (this.Grid.GridView.HasErrorTemplate && !this.Grid.EnableAjax)
                {
                    this.Grid.GridView.IsError = true;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads the client state based on the new client state. Called in PostBack and OnLoad event to process the changes made on the client.
        /// For instance the sorting and grouping actions are processed here.
        /// </summary>
        protected override void LoadAdditionalClientState(object state)
        {
            //Let the base class do its job
            base.LoadAdditionalClientState(state);
            //Local processing
            try
            {
                // The base handles the state first; each element is then offered to the grouping
                // settings.
                foreach (object o in state as object[])
                {
                    Dictionary<string, object> stateElement = o as Dictionary<string, object>;

                    Dictionary<string, object> stateElementValue = null;
                    
                    if (stateElement.ContainsKey("value"))
                    {
                        stateElementValue = stateElement["value"] as Dictionary<string, object>;
                    }

                    string stateElementType = null;
                    if (stateElement.ContainsKey("type"))
                    {
                        stateElementType = stateElement["type"] as string;
                    }

                    if (stateElementType != null && stateElement != null)
                    {
                        #region Hierarchical Grid specific actions

                        // Overwritten for every typed element, so after the loop it holds the
                        // result of the last one, which may be null.
                        this._callbackAction = this.Grid.GroupingSettings.ProcessCallBack(Grid, stateElementType, stateElementValue);

                        #endregion //Hierarchical Grid specific actions
                    }

                }
            }
            catch (Exception)
            {
                // Same error policy as PreLoadAdditionalClientState: mark IsError only with an
                // error template and Ajax off, otherwise rethrow.
                if (this.Grid.GridView.HasErrorTemplate && !this.Grid.EnableAjax)
                {
                    this.Grid.GridView.IsError = true;
                }
                else
                {
                    throw;
                }
            }

        }

        #endregion // LoadAdditionalClientState

        #endregion // State Management

        #endregion // Base class overrides

        internal bool TreatEditorProvidersAsCallBack
        {
            get
            {
                // Mirrors this bot's IsCallback.
                return this.IsCallback;
            }
        }
    }

    #endregion //HierarchicalGridBot
}
