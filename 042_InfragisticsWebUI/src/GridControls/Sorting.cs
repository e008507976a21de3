/*
 * Keeps an ordered list of sorted columns for a grid, turns it into a sort expression for the data
 * source, and marks runs of equal values in sorted columns so they render as merged cells. OnLoad
 * subscribes the grid event handlers and OnUnload detaches the same delegate instances, so the two
 * must stay paired. A client "Sort" or "Clear" action rebuilds SortedColumns and requests
 * rebinding. The DataBinding handler then pushes Sort into the data source, and DataBound or
 * GroupingWalkRow tags cells in ExtraInternalProps, which GeneratingCellAttributes turns into CSS
 * classes. The sort survives postbacks through the "SortExpression" view state entry and the
 * client property group at index 1.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web.UI;
using System.Text;
using System.Collections;

namespace Infragistics.Web.UI.GridControls
{
    #region Sorting

    /// <summary>
    /// A behavior that allows for a column in the WebDataGrid to be sorted.
    /// </summary>
    [Infragistics.Web.UI.Framework.LocalizedDisplayName("BHVR_Sorting")]
    [LocalizedDescription("BHVRD_Sorting")]
    public class Sorting : GridBehavior, ISorting, IBehaviorInterface, IColumnSettings, IInheritableBehavior, IHierarchicalBehavior
    {

        #region Member variables

        /// <summary>
        /// Keys under which GetValue and SetValue store this behavior's properties; each public
        /// property reads and writes through exactly one of them.
        /// </summary>
        private const string ASCENDING_IMAGE_URL_PROP = "GS0";
        private const string DESCENDING_IMAGE_URL_PROP = "GS1";
        private const string SORTINGMODE_PROP = "GS2";
        private const string ENABLE_AJAX_SORTING = "GS3";
        private const string ASCENDING_IMAGE_ALT_PROP = "GS4";
        private const string DESCENDING_IMAGE_ALT_PROP = "GS5";
        private const string ENABLE_INHERITANCE = "GS6";
        private const string CELLMERGING_PROP = "GS7";

        /// <summary>
        /// File names used by AscendingImageResolved and DescendingImageResolved when the matching
        /// URL property is empty; they are resolved through the style bot before use.
        /// </summary>
        internal const string AscendingImageUrlDefault = "igg_sortAsc.gif";
        internal const string DescendingImageUrlDefault = "igg_sortDesc.gif";
        /// <summary>
        /// These only feed the DefaultValue attributes of the alt-text properties; the getters
        /// themselves fall back to localized resource strings.
        /// </summary>
        internal const string AscendingImageAltDefault = "Ascending";
        internal const string DescendingImageAltDefault = "Descending";

        /// <summary>
        /// Placeholder {0} takes extra attributes, {1} the image URL, {2} extra style text after
        /// the fixed margin, and {3} is written into both alt and title. For example, attributes
        /// "a", URL "x.gif", style "" and alt "Up" give an img tag with src="x.gif", alt="Up" and
        /// title="Up".
        /// </summary>
        internal const string ImageElementFormat = "<img {0} src=\"{1}\" style=\"margin-left:5px;{2}\" alt=\"{3}\" title=\"{3}\" />";

        /// <summary>
        /// Internal name of the Sorting behavior.
        /// </summary>
        internal const string BehaviorName = "Sorting";

        // Indexes into the role infos of this behavior
        private const int RoleTypeMergedCell = 0;
        /// <summary>
        /// Each index must match the position of the role of the same name in _roleInfos, because
        /// GetRoleInfo and ResolveCssClass look roles up by position.
        /// </summary>
        private const int RoleTypeMergedCellAlt = 1;
        private const int RoleTypeMergedCellTop = 2;
        private const int RoleTypeMergedCellAltTop = 3;
        private const int RoleTypeMergedCellBottom = 4;
        private const int RoleTypeMergedCellAltBottom = 5;

        // Style class index of the expanded merged cell
        private const int ExpandedMergeCellStyle = 27;

        /// <summary>
        /// Set by OnColumnSorted and written to the client as "ics" and "lsck" in
        /// SaveClientProperties.
        /// </summary>
        private bool _isColumnSorted;
        private string _lastSortedColumnKey;

        /// <summary>
        /// Each handler delegate is kept so OnUnload can detach the very instance OnLoad attached;
        /// a null field means "not subscribed", which is what stops OnLoad from subscribing twice.
        /// </summary>
        private GridBehaviorEvents.RenderingContentHandler _gridPreRender;
        private GridBehaviorEvents.DataBindingHandler _dataBinding;
        private GridBehaviorEvents.DataBoundHandler _dataBound;
        private GridBehaviorEvents.DataSourceSortResetHandler _dataSourceSortReset;
        private GridHierarchicalBehaviorEvents.GroupedColumnAddedHandler _groupedColumnAdded;
        private GridBehaviorEvents.ResetToDefaultHandler _resetToDefault;
        private GridBehaviorEvents.DataSourceAssigningHandler _dataSourceAssigningHandler;
        private GridBehaviorEvents.RowUpdatedHandler _rowUpdatedHandler;
        private GridBehaviorEvents.GeneratingCellAttributesHandler _generatingCellAttributesHandler;
        private GridBehaviorEvents.GroupingWalkRowHandler _groupingWalkRowHandler;
        /// <summary>
        /// Set by the ResetToDefault event; while true, LoadClientPropsTransactionList ignores the
        /// sorted columns sent back by the client.
        /// </summary>
        private bool _skipLoadStates = false;
        /// <summary>
        /// Set as soon as GroupingWalkRow runs; BehaviorEvents_DataBound then returns early so its
        /// own merge pass does not overwrite the marks made during the grouping walk.
        /// </summary>
        private bool _alreadyMerged = false;
        /// <summary>
        /// Set after a row update when the data adapter needs a sortable collection; the next
        /// "Sort" action then invalidates the data source even when data view state is off.
        /// </summary>
        private bool _rowUpdatedNeedInvalidate = false;

        /// <summary>
        /// Cached by the DataView property on first successful access.
        /// </summary>
        private Infragistics.Web.UI.Framework.Data.DataSourceObjectView _dataView;
        /// <summary>
        /// Created lazily by SortedColumns and bound to the grid at that moment.
        /// </summary>
        private SortedColumnInfoCollection _sortedColumns;

        /// <summary>
        /// The sort text this behavior last contributed to a shared data source Sort; DataBinding
        /// and DataSourceSortReset cut it out before anything else is appended.
        /// </summary>
        private string _oldSortExpression = "";
        /// <summary>
        /// Together with _oldSortExpressionUsed, gates the OldSortExpression setter: the first
        /// assignment is taken, and later ones are taken only after DataBinding has marked the
        /// stored value as used.
        /// </summary>
        private bool _oldSortExpressionSet = false;
        private bool _oldSortExpressionUsed = false;

        /// <summary>
        /// Becomes true once LoadClientPropsTransactionList has run past its reset check; exposed
        /// as IsClientStateLoaded.
        /// </summary>
        private bool _clientStateLoaded = false;

        /// <summary>
        /// Created on first access through IColumnSettings.ColumnSettings; while null,
        /// SaveViewState writes no column settings state.
        /// </summary>
        private ColumnSettingCollection _columnSettings;

        #endregion //Member variables

        /// <summary>
        /// Six styling roles for merged cells, each selecting table cells by a class built from the
        /// style-set placeholder. OnLoad rewrites their names and selectors for the current
        /// browser, so the initial selectors hold only until then.
        /// </summary>
        private Infragistics.Web.UI.Framework.AppStyling.RoleInfo[] _roleInfos = new Infragistics.Web.UI.Framework.AppStyling.RoleInfo[] {
			new Infragistics.Web.UI.Framework.AppStyling.RoleInfo("MergedCell", -1, String.Format("TBODY>TR>TD.{0}MergedCell", "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 0),
			new Infragistics.Web.UI.Framework.AppStyling.RoleInfo("MergedCellAlt", -1, String.Format("TBODY>TR>TD.{0}MergedCellAlt", "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 0),
			new Infragistics.Web.UI.Framework.AppStyling.RoleInfo("MergedCellTop", -1, String.Format("TBODY>TR>TD.{0}MergedCellTop", "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 0),
			new Infragistics.Web.UI.Framework.AppStyling.RoleInfo("MergedCellAltTop", -1, String.Format("TBODY>TR>TD.{0}MergedCellAltTop", "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 0),
			new Infragistics.Web.UI.Framework.AppStyling.RoleInfo("MergedCellBottom", -1, String.Format("TBODY>TR>TD.{0}MergedCellBottom", "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 0),
			new Infragistics.Web.UI.Framework.AppStyling.RoleInfo("MergedCellAltBottom", -1, String.Format("TBODY>TR>TD.{0}MergedCellAltBottom", "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder), 0)
		};

        #region Overrides

        #region PropCount
        /// <summary>
        /// Gets the number of state properties saved for this Behavior
        /// </summary>
        /// <value/>
		protected override int PropCount { get { return 2; } }
		#endregion //PropCount

        #region RequiresDataBinding
		protected override bool RequiresDataBinding
		{
			get
			{
				return true;
			}
		}
		#endregion RequiresDataBinding

        #region OnLoad
        /// <summary>
        /// Called when a Behavior is loaded. Subscribes to the behavior events of the Grid
        /// </summary>
        protected override void OnLoad()
        {
			// Each subscription is guarded by a null check so a second OnLoad does not attach the
			// same handler again.
			if (_gridPreRender == null)
			{
				_gridPreRender = new GridBehaviorEvents.RenderingContentHandler(BehaviorEvents_PreRender);
				this.Grid.BehaviorEvents.RenderingContent += _gridPreRender;
			}

            if (this._dataBinding == null)
            {
                this._dataBinding = new GridBehaviorEvents.DataBindingHandler(DataBinding);
                this.Grid.BehaviorEvents.DataBinding += this._dataBinding;
            }

            if (this._dataBound == null)
            {
                this._dataBound = new GridBehaviorEvents.DataBoundHandler(BehaviorEvents_DataBound);
                this.Grid.BehaviorEvents.DataBound += this._dataBound;
            }

           if (this._resetToDefault == null)
            {
                this._resetToDefault = new GridBehaviorEvents.ResetToDefaultHandler(BehaviorEvents_ResetToDefault);
                this.Grid.BehaviorEvents.ResetToDefault += this._resetToDefault;
            }

			if (this._dataSourceAssigningHandler == null)
			{
				this._dataSourceAssigningHandler = new GridBehaviorEvents.DataSourceAssigningHandler(BehaviorEvents_DataSourceAssigning);
				this.Grid.BehaviorEvents.DataSourceAssigning += this._dataSourceAssigningHandler;
			}

			// The grouping and sort-reset handlers matter only in container grids; the
			// grouped-column event is taken from the main grid, because grouping is raised there
			// rather than on this grid.
			if (this.Grid is ContainerGrid)
			{
				if (this._groupedColumnAdded == null)
				{
					this._groupedColumnAdded = new GridHierarchicalBehaviorEvents.GroupedColumnAddedHandler(BehaviorEvents_GroupedColumnAdded);
					((ContainerGrid)this.Grid).MainGrid.BehaviorEvents.GroupedColumnAdded += this._groupedColumnAdded;
				}

				if (this._dataSourceSortReset == null)
				{
					this._dataSourceSortReset = new GridBehaviorEvents.DataSourceSortResetHandler(BehaviorEvents_DataSourceSortReset);
					this.Grid.BehaviorEvents.DataSourceSortReset += this._dataSourceSortReset;
				}
				
				if (this._groupingWalkRowHandler == null)
				{
					this._groupingWalkRowHandler = new GridBehaviorEvents.GroupingWalkRowHandler(BehaviorEvents_GroupingWalkRow);
					((ContainerGrid)this.Grid).BehaviorEvents.GroupingWalkRow += this._groupingWalkRowHandler;
				}
			}

			if (this._rowUpdatedHandler == null)
			{
				this._rowUpdatedHandler = new GridBehaviorEvents.RowUpdatedHandler(BehaviorEvents_RowUpdatedHandler);
				this.Grid.BehaviorEvents.RowUpdated += this._rowUpdatedHandler;
			}

			if (this._generatingCellAttributesHandler == null)
			{
				this._generatingCellAttributesHandler = new GridBehaviorEvents.GeneratingCellAttributesHandler(BehaviorEvents_GeneratingCellAttributesHandler);
				this.Grid.BehaviorEvents.GeneratingCellAttributes += this._generatingCellAttributesHandler;
			}

			// For IE6 the role names and CSS classes get an "IE6" suffix and the selectors use the
			// descendant combinator (a space) instead of the child combinator ">". Otherwise role
			// 0 keeps the form "TBODY>TR>TD.igg_<placeholder>MergedCell".
			string browserRelationClassName = this.Grid.RunBot.UserAgent.IsIE6 ? "IE6" : String.Empty;
			string descendantSelector = this.Grid.RunBot.UserAgent.IsIE6 ? " " : ">";
			// In each format, {0} is the prefixed style-set placeholder, {1} the browser suffix
			// appended to the class name, and {2} the combinator placed between TBODY, TR and TD.
			string cssClassSelectorFormat = "TBODY{2}TR{2}TD.{0}MergedCell{1}";
			_roleInfos[0].RoleName += browserRelationClassName;
			_roleInfos[0].Selector = String.Format(cssClassSelectorFormat, "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder, browserRelationClassName, descendantSelector);

			cssClassSelectorFormat = "TBODY{2}TR{2}TD.{0}MergedCellAlt{1}";
			_roleInfos[1].RoleName += browserRelationClassName;
			_roleInfos[1].Selector = String.Format(cssClassSelectorFormat, "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder, browserRelationClassName, descendantSelector);

			cssClassSelectorFormat = "TBODY{2}TR{2}TD.{0}MergedCellTop{1}";
			_roleInfos[2].RoleName += browserRelationClassName;
			_roleInfos[2].Selector = String.Format(cssClassSelectorFormat, "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder, browserRelationClassName, descendantSelector);

			cssClassSelectorFormat = "TBODY{2}TR{2}TD.{0}MergedCellAltTop{1}";
			_roleInfos[3].RoleName += browserRelationClassName;
			_roleInfos[3].Selector = String.Format(cssClassSelectorFormat, "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder, browserRelationClassName, descendantSelector);

			cssClassSelectorFormat = "TBODY{2}TR{2}TD.{0}MergedCellBottom{1}";
			_roleInfos[4].RoleName += browserRelationClassName;
			_roleInfos[4].Selector = String.Format(cssClassSelectorFormat, "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder, browserRelationClassName, descendantSelector);

			cssClassSelectorFormat = "TBODY{2}TR{2}TD.{0}MergedCellAltBottom{1}";
			_roleInfos[5].RoleName += browserRelationClassName;
			_roleInfos[5].Selector = String.Format(cssClassSelectorFormat, "igg_" + Infragistics.Web.UI.Framework.AppStyling.StyleInfoCatalog.SelectorStyleSetNamePlaceHolder, browserRelationClassName, descendantSelector);
		}
        #endregion //OnLoad

        #region BehaviorEvents_ResetToDefault

        /// <summary>
        /// Marks the state as reset so client-sent sorted columns are not loaded back over it.
        /// </summary>
        private void BehaviorEvents_ResetToDefault(object sender, EventArgs e)
        {
            this._skipLoadStates = true;
        }


        #endregion BehaviorEvents_ResetToDefault

        #region BehaviorEvents_DataSourceSortReset

        /// <summary>
        /// In a container grid, cuts this behavior's old sort text out of the shared data source
        /// Sort and drops a trailing comma left behind. For example, Sort "Name,Age DESC" with old
        /// text "Age DESC" becomes "Name," and then "Name". String.Replace removes every occurrence
        /// of the text. The three old-expression fields are then cleared, so the next
        /// OldSortExpression assignment is accepted.
        /// </summary>
        private void BehaviorEvents_DataSourceSortReset(object sender, EventArgs e)
        {
			if (sender is ContainerGrid && !string.IsNullOrEmpty(this._oldSortExpression) && this.DataView.OwnerDataSource.Sort != this._oldSortExpression)
			{
				this.DataView.OwnerDataSource.Sort = this.DataView.OwnerDataSource.Sort.Replace(this._oldSortExpression, string.Empty);
				if (this.DataView.OwnerDataSource.Sort.EndsWith(","))
					this.DataView.OwnerDataSource.Sort = this.DataView.OwnerDataSource.Sort.Remove(this.DataView.OwnerDataSource.Sort.Length - 1);
			}

            this._oldSortExpression = string.Empty;
            this._oldSortExpressionSet = false;
            this._oldSortExpressionUsed = false;
        }


        #endregion BehaviorEvents_DataSourceSortReset

        #region BehaviorEvents_GroupedColumnAdded

        /// <summary>
        /// When a column of this grid's band is grouped, it is dropped from SortedColumns; the band
        /// check keeps grouping in other bands from touching this list.
        /// </summary>
        private void BehaviorEvents_GroupedColumnAdded(object sender, GridHierarchicalBehaviorEvents.GroupedColumnAddedEventArgs e)
        {
            if (((ContainerGrid)Grid).Band == e.GroupedColumn.Band)
            {
                if (this.SortedColumns.Contains(e.GroupedColumn.ColumnKey))
                    this.SortedColumns.Remove(this.SortedColumns[e.GroupedColumn.ColumnKey]);
            }
        }

        #endregion BehaviorEvents_GroupedColumnAdded

        #region BehaviorEvents_PreRender

        /// <summary>
        /// Appends a sort image to the header caption of every sorted column. In a container grid
        /// with grouping enabled, it also adds one for each grouped column whose field exists and
        /// that has no grouping setting or a groupable one. A data sort direction of Ascending maps
        /// to Ascending and anything else to Descending.
        /// </summary>
        private void BehaviorEvents_PreRender(object sender)
        {
            foreach (SortedColumnInfo sortedInfo in SortedColumns)
            {
                this.AddHeaderImgToCaption(sortedInfo.Column, sortedInfo.SortDirection);
            }
		
			ContainerGrid g = null;
			if (sender is ContainerGrid)
			{
				g = sender as ContainerGrid;
				if (g.Band != null && g.Band.GroupingSettings.EnableColumnGroupingResolved)
				{
					foreach (GroupedColumn column in g.Band.GroupingSettings.GroupedColumns)
					{
						ControlDataField field = g.Fields.FromKey(column.ColumnKey);
						ColumnGroupingSetting toAdd = g.Band.GroupingSettings.ColumnSettings[column.ColumnKey];
						if (field != null)
						{
							if (toAdd == null || toAdd.Groupable)
							{
								this.AddHeaderImgToCaption((GridField)field, ((column.SortDirection == Framework.Data.DataSortDirection.Ascending) ? SortDirection.Ascending : SortDirection.Descending));
							}
						}
					}
				}
			}
		}

        #endregion BehaviorEvents_PreRender

        #region AddHeaderImgToCaption

        /// <summary>
        /// Does nothing for SortDirection.None. Otherwise it builds an img tag and stores it in the
        /// caption's "postText" attribute, appending when text is already there. A column that is
        /// both sorted and grouped therefore gets two images. When the grid has a header layout,
        /// its caption for the same key is updated in the same way.
        /// </summary>
        private void AddHeaderImgToCaption(GridField column, SortDirection direction)
        {
            if (direction != SortDirection.None)
            {
                // The returned string fills placeholder {0} of ImageElementFormat as extra
                // attributes on the img element.
                string attrsFormat = this.Grid.RunBot.GetXAttributeString(new string[] { "img", "1" });

                string imageUrl;
                string imageAlt;
                
                if (direction == SortDirection.Ascending)
                {
                    imageUrl = this.AscendingImageResolved;
                    imageAlt = this.AscendingImageAltText;
                }
                else
                {
                    imageUrl = this.DescendingImageResolved;
                    imageAlt = this.DescendingImageAltText;
                }

                // No extra style text is passed, so the image only carries the fixed left margin.
                string headerImgEl = String.Format(ImageElementFormat, attrsFormat, imageUrl, "", imageAlt);

                if (column.HeaderCaption.XmlAttributes["postText"] == null ||
                    (string)column.HeaderCaption.XmlAttributes["postText"] == string.Empty)
                {
                    column.HeaderCaption.XmlAttributes["postText"] = headerImgEl;
					if (this.Grid.HasHeaderLayout)
					{
						FieldCaption headerCaption = this.Grid.HeaderLayout.GetHeaderCaption(column.Key);
						if (headerCaption != null)
							headerCaption.XmlAttributes["postText"] = headerImgEl;
					}
                }
                else
                {
                    column.HeaderCaption.XmlAttributes["postText"] =
                        (string)column.HeaderCaption.XmlAttributes["postText"] + headerImgEl;

					if (this.Grid.HasHeaderLayout)
					{
						FieldCaption headerCaption = this.Grid.HeaderLayout.GetHeaderCaption(column.Key);
						if (headerCaption != null)
							headerCaption.XmlAttributes["postText"] = (string)headerCaption.XmlAttributes["postText"] + headerImgEl;
					}
                }
            }
        }

        #endregion AddHeaderImgToCaption

        #region RegisterScripts

        /// <summary>
        /// Calls the base first, then adds the client script for sorting to the grid's script
        /// references.
        /// </summary>
        protected override void RegisterScripts(List<System.Web.UI.ScriptReference> scriptReferences)
        {
            base.RegisterScripts(scriptReferences);

            scriptReferences.Add(this.ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridSorting.js"));
        }

        #endregion //RegisterScripts

        #region BehaviorEvents_DataSourceAssigning
        /// <summary>
        /// Asks the grid, using RequireSortableCollectionValidator over its columns, whether the
        /// incoming data source must be wrapped in a sortable collection.
        /// </summary>
        private void BehaviorEvents_DataSourceAssigning(object sender, Framework.Data.DataSourceEventArgs e)
        {
            e.RequireSortableCollection = this.Grid.IsSortableCollectionRequired(this.Grid.Columns, RequireSortableCollectionValidator);
        }

        /// <summary>
        /// Returns false only for a column whose sorting setting exists and is marked not sortable;
        /// a column with no setting counts as sortable.
        /// </summary>
        internal bool RequireSortableCollectionValidator(ControlDataField field)
        {
            string columnKey = field.Key;
            SortingColumnSetting colSetting = this.ColumnSettings[columnKey];

            if (colSetting == null || colSetting.Sortable)
                return true;

            return false;
        }
        #endregion BehaviorEvents_DataSourceAssigning

        #region DataBinding

        /// <summary>
        /// A grid whose exact type is ContainerGrid, with no DataKeyFields and with paging enabled,
        /// throws here with a localized message before any sort is applied. In container grids the
        /// owner data source's Sort is shared, so the old contribution is cut out and the current
        /// Sort appended. Any other grid simply gets its Sort overwritten.
        /// </summary>
        private void DataBinding(object sender, EventArgs e)
        {
			if (this.Grid != null && this.Grid.GetType() == typeof(ContainerGrid) && string.IsNullOrEmpty(this.Grid.DataKeyFields))
            {
                if (this.Grid.Behaviors.Paging != null && this.Grid.Behaviors.Paging.Enabled)
                throw new System.Exception(SR.GetString("LD_WHDG_SortingPagingKeysException"));

            }

			if (sender is ContainerGrid)
			{
				// we need to set this flag so that when the OldSortExpression is set, it will remove the old sort expression
				this._oldSortExpressionUsed = true;

				if (!string.IsNullOrEmpty(this._oldSortExpression))
				{
					this.DataView.OwnerDataSource.Sort = this.DataView.OwnerDataSource.Sort.Replace(this._oldSortExpression, string.Empty);
					if (this.DataView.OwnerDataSource.Sort.EndsWith(","))
						this.DataView.OwnerDataSource.Sort = this.DataView.OwnerDataSource.Sort.Remove(this.DataView.OwnerDataSource.Sort.Length - 1);
				}

				string sort = this.Sort;
				// A comma is inserted only when both parts are non-empty. For example, an existing
				// "Region" and Sort "Name DESC" give "Region,Name DESC", while an empty existing
				// Sort gives just "Name DESC".
				this.DataView.OwnerDataSource.Sort = this.DataView.OwnerDataSource.Sort + ((this.DataView.OwnerDataSource.Sort.Length > 0 && sort.Length > 0) ? "," : "") + sort; ;
			}
			else
			{
				this.DataView.OwnerDataSource.Sort = this.Sort;
			}
        }

        #endregion DataBinding

        /// <summary>
        /// Marks runs of equal values in mergeable sorted columns after binding, unless the
        /// grouping walk already did so. A column is mergeable when EnableCellMerging is on and it
        /// has no setting, or when its setting has MergeCells true, and it is not a checkbox field.
        /// Because &amp;&amp; binds tighter than ||, a setting with MergeCells false turns merging
        /// off even when EnableCellMerging is on.
        /// </summary>
        private void BehaviorEvents_DataBound(object sender, EventArgs e)
        {
            if (_alreadyMerged)
                return;

            bool applyMerging = false;

            ControlDataField curField; 
            string curFieldKey;
            SortingColumnSetting curSortingColumnSetting;
            bool isFieldMergable;

            foreach (SortedColumnInfo curInfo in this.SortedColumns)
            {
                curFieldKey = curInfo.ColumnKey;
                curSortingColumnSetting = this.ColumnSettings[curFieldKey];
                isFieldMergable = (this.EnableCellMerging && curSortingColumnSetting == null || (curSortingColumnSetting != null && curSortingColumnSetting.MergeCells));
                curField = this.Grid.Fields.FromKey(curFieldKey);

                if (isFieldMergable && !(curField is ICheckBoxField))
                {
                    applyMerging = true;
                    break;
                }
            }

            // When no sorted column is mergeable, no cell gets a merge tag.
            if (!applyMerging) return;

            GridRecordItem firstCell, lastCell, prevCell;
            Hashtable tempHash;
            // Per column key, a Hashtable holds the current run: its first and last cells, the
            // previously visited cell, "isReg" (whether the run's first row is even) and
            // "mergedCount" (the run length).
            Dictionary<string, Hashtable> colValsHold = new Dictionary<string, Hashtable>();
            bool isRegular = false;
            bool expandedCell = false;
            int mergedCount = 0;

            foreach (GridRecord row in this.Grid.Rows)
            {
                // Row parity; for a column already tracked it is replaced by the parity stored for
                // that column's run.
                isRegular = row.Index % 2 == 0;

                foreach (SortedColumnInfo curInfo in this.SortedColumns)
                {
                    curFieldKey = curInfo.ColumnKey;
                    curSortingColumnSetting = this.ColumnSettings[curFieldKey];
                    isFieldMergable = (this.EnableCellMerging && curSortingColumnSetting == null || (curSortingColumnSetting != null && curSortingColumnSetting.MergeCells));
                    curField = this.Grid.Fields.FromKey(curFieldKey);

                    if (isFieldMergable && !(curField is ICheckBoxField))
                    {
                        // Uses the column index when the sorted column info has one, and otherwise
                        // finds the cell by column key.
                        GridRecordItem currentCell = curInfo.ColumnIndex > -1 ? row.Items[curInfo.ColumnIndex] :
                            row.Items.FindItemByKey(curFieldKey);

                        if (colValsHold.ContainsKey(curFieldKey))
                        {
                            firstCell = colValsHold[curFieldKey]["firstCell"] as GridRecordItem;
                            lastCell = colValsHold[curFieldKey]["lastCell"] as GridRecordItem;
                            prevCell = colValsHold[curFieldKey]["prevCell"] as GridRecordItem;
                            isRegular = (bool)colValsHold[curFieldKey]["isReg"];
                            mergedCount = (int)colValsHold[curFieldKey]["mergedCount"];

                            // A value different from the run's first cell ends the run. A run
                            // longer than one gets Top on its first cell and Bottom on its last,
                            // while a single cell gets None. A new run then starts here. Example:
                            // values A, A, A, B in rows 0 to 3 leave row 0 Top, row 1 Middle, row
                            // 2 Bottom (replacing Middle) and start a run at row 3.
                            if (DataBot.Compare(firstCell.Value, currentCell.Value) != 0)
                            {
                                if (mergedCount > 1)
                                {
                                    firstCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Top : Merged.TopAlt;
                                    lastCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Bottom : Merged.BottomAlt;
                                }
                                else
                                {
                                    firstCell.ExtraInternalProps["IsMerged"] = Merged.None;
                                }

                                tempHash = new Hashtable();
                                tempHash["firstCell"] = currentCell;
                                tempHash["lastCell"] = currentCell;
                                tempHash["prevCell"] = currentCell;
                                tempHash["isReg"] = isRegular = (row.Index % 2 == 0);
                                tempHash["mergedCount"] = 1;

                                colValsHold[curFieldKey] = tempHash;
                            }
                            else
                            {
                                colValsHold[curFieldKey]["lastCell"] = currentCell;

                                // expandedCell holds the Expanded state of the row whose cell was
                                // handled just before. When a run continues past such a row, both
                                // the current and the previous cell are tagged for the
                                // expanded-merge class.
                                if (expandedCell)
                                {
                                    currentCell.ExtraInternalProps["NeedsExpandedMergeClass"] = true;
                                    if (prevCell != null)
                                        prevCell.ExtraInternalProps["NeedsExpandedMergeClass"] = true;
                                }

                                currentCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Middle : Merged.MiddleAlt;
                                colValsHold[curFieldKey]["mergedCount"] = (int)colValsHold[curFieldKey]["mergedCount"] + 1;
                            }
                        }
                        else
                        {
                            tempHash = new Hashtable();
                            tempHash["firstCell"] = currentCell;
                            tempHash["lastCell"] = currentCell;
                            tempHash["prevCell"] = currentCell;
                            // A column seen for the first time starts a run with isReg true,
                            // whatever the row's index.
                            tempHash["isReg"] = isRegular = true;
                            tempHash["mergedCount"] = 1;
                            colValsHold[curFieldKey] = tempHash;

                            // "mergedCount" only goes up when a column is seen for the first
                            // time. On later rows it is reloaded from each column's stored count.
                            mergedCount += 1;
                        }

                        // Recorded so the next row can tag this cell when an expanded row splits
                        // the run.
                        colValsHold[curFieldKey]["prevCell"] = currentCell;
                        expandedCell = (row is ContainerGridRecord ? (row as ContainerGridRecord).Expanded : false);
                    }
                }

                // The walk stops after a row in which no mergeable cell was counted.
                if (mergedCount == 0) break;
            }

            // Closes every run still open after the last row, with the same Top, Bottom and None
            // rule as above. The last value of expandedCell decides whether each column's last
            // cell gets the expanded-merge tag.
            foreach (string curKey in colValsHold.Keys)
            {
                firstCell = colValsHold[curKey]["firstCell"] as GridRecordItem;
                lastCell = colValsHold[curKey]["lastCell"] as GridRecordItem;
                prevCell = colValsHold[curKey]["prevCell"] as GridRecordItem;

                if ((int)colValsHold[curKey]["mergedCount"] > 1)
                {
                    firstCell.ExtraInternalProps["IsMerged"] = ((bool)colValsHold[curKey]["isReg"]) ? Merged.Top : Merged.TopAlt;
                    lastCell.ExtraInternalProps["IsMerged"] = ((bool)colValsHold[curKey]["isReg"]) ? Merged.Bottom : Merged.BottomAlt;
                    if (expandedCell)
                    {
                        lastCell.ExtraInternalProps["NeedsExpandedMergeClass"] = true;
                    }
                }
                else
                {
                    firstCell.ExtraInternalProps["IsMerged"] = Merged.None;
                }
            }
        }

        /// <summary>
        /// Does the same run tracking as the DataBound pass, but one row at a time during the
        /// grouping walk. The runs live in e.ColumnData, which the walk keeps between calls. It
        /// sets _alreadyMerged so the DataBound pass is skipped. Cells are found only by column
        /// key, and a new run takes its parity from the row index.
        /// </summary>
        private void BehaviorEvents_GroupingWalkRow(object sender, GroupingWalkRowInternalEventArgs e)
        {
            Dictionary<string, Hashtable> colValsHold = e.ColumnData;
            int mergedCount = 0;
            ContainerGridRecord curRow = e.Row;

            GridRecordItem firstCell = null;
            GridRecordItem lastCell = null;
            GridRecordItem prevCell = null;
            
            // Whether the row before this one was expanded, as reported by the grouping walk.
            bool expandCell = e.PreviousRowExpanded;

            bool isRegular = true;

            _alreadyMerged = true;

            string curKey;
            SortingColumnSetting curSetting;
            bool isColumnMergable;
            ControlDataField curField;

            // On the row that ends a group, each open run is finished and removed, so the next
            // group starts fresh. If the value differs, the earlier run is closed and this cell
            // gets no merge tag. If it matches, the run's first cell becomes Top and this cell
            // Bottom.
            if (e.EndsCurrentGroup)
            {
                foreach (SortedColumnInfo curInfo in this.SortedColumns)
                {
                    curKey = curInfo.ColumnKey;
                    curSetting = ColumnSettings[curKey];

                    isColumnMergable = (this.EnableCellMerging && curSetting == null || (curSetting != null && curSetting.MergeCells));
                    curField = this.Grid.Fields.FromKey(curKey);

                    if (isColumnMergable && !(curField is ICheckBoxField))
                    {
                        GridRecordItem currentCell = curRow.Items.FindItemByKey(curKey);
                        if (colValsHold.ContainsKey(curKey))
                        {
                            firstCell = colValsHold[curKey]["firstCell"] as GridRecordItem;
                            lastCell = colValsHold[curKey]["lastCell"] as GridRecordItem;
                            prevCell = colValsHold[curKey]["prevCell"] as GridRecordItem;
                            isRegular = (bool)colValsHold[curKey]["isReg"];
                            mergedCount = (int)colValsHold[curKey]["mergedCount"];

                            if (DataBot.Compare(firstCell.Value, currentCell.Value) != 0)
                            {
                                if (mergedCount > 1)
                                {
                                    firstCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Top : Merged.TopAlt;
                                    lastCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Bottom : Merged.BottomAlt;
                                }
                                else
                                {
                                    firstCell.ExtraInternalProps["IsMerged"] = Merged.None;
                                }
                            }
                            else
                            {
                                if (expandCell)
                                {
                                    currentCell.ExtraInternalProps["NeedsExpandedMergeClass"] = true;
                                    if (prevCell != null)
                                        prevCell.ExtraInternalProps["NeedsExpandedMergeClass"] = true;
                                }

                                firstCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Top : Merged.TopAlt;
                                currentCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Bottom : Merged.BottomAlt;
                            }

                            colValsHold.Remove(curKey);
                        }
                    }
                }
            }
            else
            {
                foreach (SortedColumnInfo curInfo in this.SortedColumns)
                {
                    curKey = curInfo.ColumnKey;
                    curSetting = ColumnSettings[curKey];

                    isColumnMergable = (this.EnableCellMerging && curSetting == null || (curSetting != null && curSetting.MergeCells));
                    curField = this.Grid.Fields.FromKey(curKey);

                    if (isColumnMergable && !(curField is ICheckBoxField))
                    {
                        GridRecordItem currentCell = curRow.Items.FindItemByKey(curKey);
                        if (colValsHold.ContainsKey(curKey) == true)
                        {
                            firstCell = colValsHold[curKey]["firstCell"] as GridRecordItem;
                            lastCell = colValsHold[curKey]["lastCell"] as GridRecordItem;
                            prevCell = colValsHold[curKey]["prevCell"] as GridRecordItem;
                            isRegular = (bool)colValsHold[curKey]["isReg"];
                            mergedCount = (int)colValsHold[curKey]["mergedCount"];
                         
                            // Unlike the DataBound pass, a run of one that ends here gets no None
                            // mark, so its first cell keeps whatever tag it already had.
                            if (DataBot.Compare(firstCell.Value, currentCell.Value) != 0)
                            {
                                if (mergedCount > 1)
                                {
                                    firstCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Top : Merged.TopAlt;
                                    lastCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Bottom : Merged.BottomAlt;
                                }

                                Hashtable tempHash = new Hashtable();
                                tempHash["firstCell"] = currentCell;
                                tempHash["lastCell"] = currentCell;
                                tempHash["prevCell"] = currentCell;
                                tempHash["isReg"] = isRegular = (curRow.Index % 2 == 0);
                                tempHash["mergedCount"] = 1;

                                colValsHold[curKey] = tempHash;
                            }
                            else
                            {
                                colValsHold[curKey]["lastCell"] = currentCell;

                                if (expandCell)
                                {
                                    currentCell.ExtraInternalProps["NeedsExpandedMergeClass"] = true;
                                    if (prevCell != null)
                                        prevCell.ExtraInternalProps["NeedsExpandedMergeClass"] = true;
                                }

                                currentCell.ExtraInternalProps["IsMerged"] = (isRegular) ? Merged.Middle : Merged.MiddleAlt;
                                colValsHold[curKey]["mergedCount"] = (int)colValsHold[curKey]["mergedCount"] + 1;
                            }
                        }
                        else
                        {
                            Hashtable tempHash = new Hashtable();
                            tempHash["firstCell"] = currentCell;
                            tempHash["lastCell"] = currentCell;
                            tempHash["prevCell"] = currentCell;
                            tempHash["isReg"] = isRegular = (curRow.Index % 2 == 0);
                            tempHash["mergedCount"] = 1;
                            colValsHold[curKey] = tempHash;
                        }

                        colValsHold[curKey]["prevCell"] = currentCell;
                    }
                }
            }
        }

		/// <summary>
		/// Only records that the data source must be invalidated on the next "Sort" action, when
		/// the grid's data adapter needs a sortable collection.
		/// </summary>
		void BehaviorEvents_RowUpdatedHandler(object sender, RecordUpdatedEventArgs args)
		{
			if (this.Grid != null &&
                this.Grid.GetDataView() != null &&
                this.Grid.GetDataView().DataAdapter != null &&
                this.Grid.GetDataView().DataAdapter.RequireSortableCollection)
			{
				this._rowUpdatedNeedInvalidate = true;
			}
		}

		/// <summary>
		/// Adds merge classes to every cell of a sorted column. A cell with no "IsMerged" tag is
		/// treated as None. Top and Bottom add both their edge class and the base class of the same
		/// parity, Middle adds only the base class. None falls back on row parity and gets the Top
		/// classes. A separating space is added first when the builder already holds classes.
		/// </summary>
		private void BehaviorEvents_GeneratingCellAttributesHandler(object sender, GeneratingCellAttributesEventArgs e)
		{
			if (e.Cell != null && e.Cell.Column != null && this.SortedColumns.Contains(e.Cell.Column.Key) )
			{
				Merged isMerged = Merged.None;

				if (e.Cell.ExtraInternalProps.ContainsKey("IsMerged"))
				{
					isMerged = (Merged)e.Cell.ExtraInternalProps["IsMerged"];
				}

				if (e.StrBuilder.Length > 0)
				{
					e.StrBuilder.Append(" ");
				}

				switch (isMerged)
				{
					case Merged.Top:
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellTop));
						e.StrBuilder.Append(" ");
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCell));
						break;
					case Merged.TopAlt:
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellAltTop));
						e.StrBuilder.Append(" ");
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellAlt));
						break;
					case Merged.Middle:
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCell));
						break;
					case Merged.MiddleAlt:
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellAlt));
						break;
					case Merged.Bottom:
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellBottom));
						e.StrBuilder.Append(" ");
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCell));
						break;
					case Merged.BottomAlt:
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellAltBottom));
						e.StrBuilder.Append(" ");
						e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellAlt));
						break;
					default:
						if (e.Cell.Row.Index % 2 == 0)
						{
							e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellTop));
							e.StrBuilder.Append(" ");
							e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCell));
						}
						else
						{
							e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellAltTop));
							e.StrBuilder.Append(" ");
							e.StrBuilder.Append(this.ResolveCssClass(String.Empty, RoleTypeMergedCellAlt));
						}
						break;

				}
				// The expanded-merge class comes from the main grid's style bot, which requires
				// this grid to be a ContainerGrid.
				if (e.Cell.ExtraInternalProps.ContainsKey("NeedsExpandedMergeClass") && (bool)e.Cell.ExtraInternalProps["NeedsExpandedMergeClass"])
				{
					e.StrBuilder.Append(" ");
					e.StrBuilder.Append(((ContainerGrid)this.Grid).MainGrid.RunBot.StyleBot.GetStyleClassString(ExpandedMergeCellStyle));
				}
			}
		}

        #region OnUnload

        /// <summary>
        /// Called when a Behavior is unloaded. Unsubscribes from the behavior events of the Grid
        /// </summary>
        protected override void OnUnload()
        {
			// Each handler is detached and its field nulled, so a later OnLoad subscribes again.
			if (this._gridPreRender != null)
			{
				this.Grid.BehaviorEvents.RenderingContent -= this._gridPreRender;
				this._gridPreRender = null;
			}
            
            if (this._dataBinding != null)
            {
                this.Grid.BehaviorEvents.DataBinding -= this._dataBinding;
                this._dataBinding = null;
            }

            if (this._dataBound != null)
            {
                this.Grid.BehaviorEvents.DataBound -= this._dataBound;
                this._dataBound = null;
            }

            if (this._resetToDefault != null)
            {
                this.Grid.BehaviorEvents.ResetToDefault -= this._resetToDefault;
                this._resetToDefault = null;
            }

			if (this._dataSourceAssigningHandler != null)
			{
				this.Grid.BehaviorEvents.DataSourceAssigning -= this._dataSourceAssigningHandler;
				this._dataSourceAssigningHandler = null;
			}

			// The container-only handlers are detached only when the grid is a ContainerGrid.
			if (this.Grid != null && this.Grid is ContainerGrid)
			{
				if (this._groupedColumnAdded != null)
				{
					((ContainerGrid)this.Grid).MainGrid.BehaviorEvents.GroupedColumnAdded -= this._groupedColumnAdded;
					this._groupedColumnAdded = null;
				}

                if (this._dataSourceSortReset != null)
                {
                    this.Grid.BehaviorEvents.DataSourceSortReset -= this._dataSourceSortReset;
                    this._dataSourceSortReset = null;
                }

				if (this._groupingWalkRowHandler != null)
				{
					this.Grid.BehaviorEvents.GroupingWalkRow -= this._groupingWalkRowHandler;
					this._groupingWalkRowHandler = null;
				}
			}

			if (this._rowUpdatedHandler != null)
			{
				this.Grid.BehaviorEvents.RowUpdated -= this._rowUpdatedHandler;
				this._rowUpdatedHandler = null;
			}

			if (this._generatingCellAttributesHandler != null)
			{
				this.Grid.BehaviorEvents.GeneratingCellAttributes -= this._generatingCellAttributesHandler;
				this._generatingCellAttributesHandler = null;
			}
        }

        #endregion //OnUnload

        #region OnAction

        /// <summary>
        /// "Sort" carries an array of dictionaries, each with an "id" dictionary for an IDPair and
        /// a "sortDirection" value; an entry with no id dictionary is skipped. The list is cleared
        /// first, so the array replaces the whole sort. With a null or empty array, the list is
        /// left empty and none of the rebinding steps run.
        /// </summary>
        protected override void OnAction(string actionType, Object id, Object value, Object tag)
        {
            base.OnAction(actionType, id, value, tag);

            if (actionType == "Sort")
            {
                object[] arrSortItems = value as object[];
                SortedColumns.Clear();
				if (arrSortItems != null && arrSortItems.Length > 0)
				{
					for (int i = 0; i < arrSortItems.Length; i++)
					{
						Dictionary<string, object> sortItem = arrSortItems[i] as Dictionary<string, object>;
						Dictionary<string, object> idPairArr = sortItem["id"] as Dictionary<string, object>;
						if (idPairArr != null)
						{
							IDPair id1 = new IDPair(idPairArr);
							SortDirection sortDirection = (SortDirection)sortItem["sortDirection"];
							SortedColumns.Add(new SortedColumnInfo(Grid.Fields, id1, sortDirection));
						}
					}

                    // The data source is invalidated when data view state is on or a row update
                    // asked for it.
                    if (Grid.EnableDataViewState || this._rowUpdatedNeedInvalidate)
                    {
                        Grid.InvalidateDataSource();
                    }

					// Stores the new expression so LoadViewState can rebuild the sorted columns on
					// the next request.
					ViewState["SortExpression"] = this.Sort;

					Grid.PartialResetToDefault();
					
					// Existing records are cleared and a new data binding is requested, so rows
					// are regenerated in the new order.
					Grid.RequireRecordsClear = true;
					Grid.RequireDataBinding(true);
				}

                ControlDataField sortClickedColumn = null;
                // The tag identifies the clicked column. Its key is the first element of the
                // IDPair key and is matched against the sorted columns' keys.
                if (tag != null && SortedColumns.Count > 0)
                {
                    IDPair tagID = new IDPair(tag as Dictionary<string, object>);
                    string columnKey = tagID.Key[0] as string;
                    foreach (SortedColumnInfo sortedColumnInfo in SortedColumns)
                    {
                        if (sortedColumnInfo.Column != null && sortedColumnInfo.Column.Key == columnKey)
                        {
                            sortClickedColumn = sortedColumnInfo.Column;
                            break;
                        }
                    }
                }

                // If the sorted column info was not found via the passed tag then fall back to the last sorted column. 
                if (sortClickedColumn == null && SortedColumns.Count > 0)
                {
                    sortClickedColumn = SortedColumns[SortedColumns.Count - 1].Column;
                }

				// Raises ColumnSorted and records the column as the last sorted one for the
				// client.
				if (sortClickedColumn != null)
				{ 
					OnColumnSorted(sortClickedColumn);
				}
            }
            else if (actionType == "Clear")
            {
                // "Clear" empties the sort and rebinds like "Sort", but only invalidates the data
                // source when data view state is on, and raises no event.
                SortedColumns.Clear();

                if (Grid.EnableDataViewState)
                {
                    Grid.InvalidateDataSource();
                }

				ViewState["SortExpression"] = this.Sort;

				Grid.PartialResetToDefault();
				
				Grid.RequireRecordsClear = true;
                Grid.RequireDataBinding(true);
            }
        }

        #endregion //OnAction

        /// <summary>
        /// Clears the selected cells and rows of every grid behavior that implements
        /// ISelectionBehavior.
        /// </summary>
        protected void ClearSelection()
        {
            foreach (IGridBehavior behavior in this.Grid.Behaviors)
            {
                if (behavior is ISelectionBehavior)
                {
                    ((ISelectionBehavior)behavior).SelectedCells.Clear();
                    ((ISelectionBehavior)behavior).SelectedRows.Clear();
                }
            }
        }

        protected override void OnCallbackCreated(Framework.CallbackObject callbackObject)
        {
            base.OnCallbackCreated(callbackObject);

			// Asks the grid for a full asynchronous render on this callback.
			Grid.RequestFullAsyncRender();
        }

        #endregion //Overrides

        #region Public

        #region Name
        /// <summary>
        /// Returns the name of this behavior
        /// </summary>
        /// <value/>
        public override string Name
        {
            get { return BehaviorName; }
        }
        #endregion //Name

        #region DataView

        /// <summary>
        /// Fetches the grid's data view on first use and caches it. With no grid it returns null
        /// without caching, so a later access tries again.
        /// </summary>
        private Infragistics.Web.UI.Framework.Data.DataSourceObjectView DataView
        {
            get
            {
                if (this._dataView == null)
                {
                    if (this.Grid == null)
                        return null;

                    this._dataView = this.Grid.GetDataView();
                }

                return this._dataView;
            }
        }

        #endregion //DataView

        #region ColumnSettings

		protected bool ShouldSerializeColumnSettings()
		{
			return true;
		}

		/// <summary>
        /// Returns the collection of column settings for the sorting behavior.
        /// </summary>
        /// <seealso cref="Infragistics.Web.UI.GridControls.ColumnSetting"/>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor,Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_SortingColumnSettings")]
        public SortingColumnSettings ColumnSettings
        {
            get
            {
                // Returns the lazily created collection from the explicit IColumnSettings
                // implementation, cast to the sorting-specific type.
                return ((IColumnSettings)this).ColumnSettings as SortingColumnSettings;

            }
        }

        #endregion //ColumnSettings        

		#region SortedColumns

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SortedColumnInfoCollection SortedColumns
        {
            get
            {
                if (this._sortedColumns == null)
                    this._sortedColumns = new SortedColumnInfoCollection(this.Grid);

                return this._sortedColumns;
            }
        }

        /// <summary>
        /// The setter accepts a value only when none was set yet or DataBinding has marked the
        /// stored one as used. For example, "A" is accepted, a following "B" before binding is
        /// ignored, and "B" is accepted after DataBinding has cut "A" out of the shared Sort.
        /// </summary>
        internal string OldSortExpression
        {
            get
            {
                return this._oldSortExpression;
            }
            set
            {
                if (this._oldSortExpressionSet == false || this._oldSortExpressionUsed)
                {
                    this._oldSortExpression = value;
                    this._oldSortExpressionSet = true;
                    this._oldSortExpressionUsed = false;
                }
            }
        }

		#endregion SortedColumns

        #region Sort

		protected bool ShouldSerializeSort()
		{
			return true;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [DefaultValue("")]
        public string Sort
        {
            // Joins the sorted columns with commas in list order, skipping those with direction
            // None. Each part uses the bound field's DataFieldName when there is one, and
            // otherwise the column key, followed by " DESC" for descending. Example: Name bound to
            // "CustName" ascending and unbound Age descending give "CustName,Age DESC". When the
            // grid has no fields, columns are looked up with FindColumn.
            get
            {
                StringBuilder builder = new StringBuilder(128);
                for (int i = 0; i < this.SortedColumns.Count; i++)
                {
                    if (this.SortedColumns[i].SortDirection != SortDirection.None)
                    {
                        if (builder.Length > 0)
                            builder.Append(",");

                        ControlDataField field;
                        if (this.Grid.Fields != null && this.Grid.Fields.Count > 0)
                            field = this.Grid.Fields.FromKey(this.SortedColumns[i].ColumnKey);
                        else
                            field = this.Grid.FindColumn(this.SortedColumns[i].ColumnKey);

                        if (field != null && field is BoundDataField)
                        {
                            builder.Append(((BoundDataField)field).DataFieldName);
                        }
                        else
                        {
                            builder.Append(this.SortedColumns[i].ColumnKey);
                        }

                        if (this.SortedColumns[i].SortDirection == SortDirection.Descending)
                            builder.Append(" DESC");
                    }
                }
                return builder.ToString();
            }
            // Setting the expression replaces the whole sorted column list by parsing it.
            set
            {
                // workaround to avoid id pair serialization
                this.ParseSortExpression(value);
            }
        }

        /// <summary>
        /// Clears the list, then reads each comma-separated part, trimmed. A case-insensitive "
        /// DESC" suffix means descending and any other part is ascending. A data field name is
        /// mapped back to the key of the first bound field that uses it. Example: "CustName DESC"
        /// becomes key "Name", descending. An empty expression leaves the list empty.
        /// </summary>
        private void ParseSortExpression(string sortExpression)
        {
            this.SortedColumns.Clear();

            if (string.IsNullOrEmpty(sortExpression))
                return;

            string[] expressions = sortExpression.Split(',');
            for (int i = 0; i < expressions.Length; i++)
            {
                SortDirection direction = SortDirection.Ascending;
                string key = expressions[i].Trim();
                if (key.EndsWith(" DESC", StringComparison.InvariantCultureIgnoreCase))
                {
                    direction = SortDirection.Descending;
                    // 5 is the length of " DESC", so only the suffix is removed.
                    key = key.Substring(0, key.Length - 5);
                }
                // Grid can be null if our parent hasn't been set by architecture
                if (this.Grid != null && this.Grid.Fields != null)
                {
                    foreach (ControlDataField field in this.Grid.Fields)
                    {
                        if (field is BoundDataField && (field as BoundDataField).DataFieldName == key)
                        {
                            key = field.Key;
                            break;
                        }
                    }
                }
                // The IDPair index is -1, so the column is found by key rather than position.
                this.SortedColumns.Add(new SortedColumnInfo(this.Grid != null ? this.Grid.Fields : null, new IDPair(new object[] { key }, -1), direction));
            }
        }

        #endregion Sort

        #region AscendingImageUrlResolved

        /// <summary>
        /// An empty AscendingImageUrl falls back to the built-in file name before the style bot
        /// resolves it into a usable URL.
        /// </summary>
        private string AscendingImageResolved
        {
            get
            {
                string imageUrl = this.AscendingImageUrl;

                if (imageUrl.Length == 0)
                    imageUrl = AscendingImageUrlDefault;

                return this.Grid.RunBot.StyleBot.ResolveImageUrl(imageUrl);

            }
        }


        #endregion //AscendingImageUrlResolved

        #region DescendingImageUrlResolved

        /// <summary>
        /// Same fallback and resolution as the ascending image, using the descending URL and
        /// default.
        /// </summary>
        private string DescendingImageResolved
        {
            get
            {
                string imageUrl = this.DescendingImageUrl;

                if (imageUrl.Length == 0)
                    imageUrl = DescendingImageUrlDefault;

                return this.Grid.RunBot.StyleBot.ResolveImageUrl(imageUrl);

            }
        }


        #endregion //DescendingImageUrlResolved

        protected override int GetRoleCount()
        {
			return _roleInfos.Length;
        }

        /// <summary>
        /// An index outside 0 to GetRoleCount() - 1 gives null instead of throwing.
        /// </summary>
        protected override Infragistics.Web.UI.Framework.AppStyling.RoleInfo GetRoleInfo(int index)
		{
			if (index < 0 || index >= GetRoleCount())
				return null;

			return _roleInfos[index];
        }

        #region IsClientStateLoaded
        internal bool IsClientStateLoaded { get { return _clientStateLoaded; } }
        #endregion

        /// <summary>
        /// After the base load, replaces SortedColumns with the [key, direction] pairs from
        /// property group index 1, which SaveClientProperties writes. A null group leaves the list
        /// as it is. A reset returns early, so the client's sort is neither applied nor marked as
        /// loaded.
        /// </summary>
        protected override void LoadClientPropsTransactionList(Dictionary<string, object> list)
        {
            base.LoadClientPropsTransactionList(list);

            if (this._skipLoadStates) return;
            
            //index 1 - property group 
            object transValue = null;
            object[] arrServer = GetValue(1, transValue) as object[];
            if (arrServer != null)
            {
                this.SortedColumns.Clear();

                foreach (object[] colSort in arrServer)
                {
                    SortedColumnInfo info = new SortedColumnInfo(this.Grid.Fields,
                        new IDPair(new object[] { colSort[0].ToString() }, -1), (SortDirection)colSort[1]);
                    this.SortedColumns.Add(info);
                }
            }

            this._clientStateLoaded = true;
        }

        /// <summary>
        /// Saves state on the server to be sent back to the client on a callback
        /// </summary>
        protected override void SaveClientProperties()
        {
			StyleBotBase styleBot = this.Grid.RunBot.StyleBot;

            // Client-only values use short names: sorting mode, whether a column was sorted, and
            // the last sorted key.
            WriteClientOnlyProperty("sm", this.SortingMode);
            WriteClientOnlyProperty("ics", this._isColumnSorted);
            WriteClientOnlyProperty("lsck", this._lastSortedColumnKey);

            // The image URLs and alt texts are sent only when the grid renders on the client,
            // where the headers are built from them.
            if (this.Grid.EnableClientRendering)
            {
                WriteClientOnlyProperty("aiu", this.AscendingImageResolved);
                WriteClientOnlyProperty("diu", this.DescendingImageResolved);
                WriteClientOnlyProperty("asc", this.AscendingImageAltText);
                WriteClientOnlyProperty("des", this.DescendingImageAltText);
            }

            // The client also gets the merging flag and the base merged-cell class, plus the
            // expanded-merge class in container grids.
            WriteClientOnlyProperty("ecm", EnableCellMerging);
            WriteClientOnlyProperty("cmc", ResolveCssClass(null, RoleTypeMergedCell));
			if (this.Grid is ContainerGrid)
				WriteClientOnlyProperty("mce", ((ContainerGrid)Grid).MainGrid.RunBot.StyleBot.GetStyleClassString(ExpandedMergeCellStyle));


            // Behavior properties which are transactional in nature
            object[] sortedColumns = null;
            // Each sorted column is written as [column key, direction cast to int]; with no sorted
            // columns the group is set to null.
            if (this.SortedColumns.Count > 0)
            {
                int count = this.SortedColumns.Count;
                sortedColumns = new object[count];

                for (int i = 0; i < count; i++)
                {
                    SortedColumnInfo colSort = this.SortedColumns[i];
                    sortedColumns[i] = new object[] { colSort.ColumnKey, (int)colSort.SortDirection };
                }
            }

            //index 1 - property group 
            SetValue(1, sortedColumns);

            base.SaveClientProperties();
        }

        protected override void SaveClientCollections(ArrayList collectionList)
        {
            base.SaveClientCollections(collectionList);

            // The column settings collection is added to the list of client collections.
            collectionList.Add(((IColumnSettings)this).ColumnSettings);
        }

        /// <summary>
        /// Expects the column settings as a dictionary in data[0], keyed by column key. A missing
        /// setting is created and added before its client properties are loaded into it.
        /// </summary>
        protected override void LoadClientCollections(object[] data)
        {
            Dictionary<string, object> columnSettings = data[0] as Dictionary<string, object>;

            foreach (KeyValuePair<string, object> colSetting in columnSettings)
            {
                SortingColumnSetting curSetting = this.ColumnSettings[colSetting.Key];
                if (curSetting == null)
                {
                    curSetting = new SortingColumnSetting();
                    curSetting.ColumnKey = colSetting.Key;
                    this.ColumnSettings.Add(curSetting);
                }

                // After the creation step, curSetting is never null at this point.
                if (curSetting != null)
                    ((IClientState)curSetting).LoadClientProperties(colSetting.Value as object[]);
            }
        }

        #region Command properties

        #region AscendingImageUrl

        /// <summary>
        /// Gets/sets the URL of the ascending sort image
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The <b>AscendingImageUrl</b> is used to locate the custom ascending sort image. By 
        /// default, this property is blank in which case the image defaults to the built-in 
        /// <b>igg_sortAsc.gif</b> image. Re-setting the property will
        /// return to using the default sort image.
        /// </para>
		/// <para class="body">Note: The text (AltText/ToolTip) of such an image can be set using the <b>
		/// <see cref="Infragistics.Web.UI.GridControls.Sorting.AscendingImageAltText"/></b> property.
		/// </para>
        /// </remarks>
        /// <seealso cref="AscendingImageAltText"/>
        /// <seealso cref="DescendingImageUrl"/>
		/// <seealso cref="Infragistics.Web.UI.GridControls.Sorting.AscendingImageAltText"/>
		[DefaultValue("")]
        [UrlProperty, NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.GridBehaviorUrlEditor,Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_WDG_S_P_AscendingImageUrl")]
        public string AscendingImageUrl
        {
            // An unset URL reads as an empty string, which makes AscendingImageResolved use the
            // built-in image.
            get { return this.GetValue(ASCENDING_IMAGE_URL_PROP, string.Empty); }
            set { this.SetValue(ASCENDING_IMAGE_URL_PROP, value); }
        }

        #endregion //AscendingImageUrl

        #region DescendingImageUrl
		
		/// <summary>
		/// Gets/sets the URL of the descending sort image
		/// </summary>
		/// <remarks>
		/// The <b>DescendingImageUrl</b> is used to locate the custom descending sort image. By default, 
		/// this property is blank in which case the image defaults to the built-in <b>igg_sortDesc.gif</b>
		/// image. Re-setting the property will cause default 
		/// sort image to be used.
		/// </remarks>
		[DefaultValue("")]
        [UrlProperty, NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.GridBehaviorUrlEditor,Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Appearance")] 
        [LocalizedDescription("LD_WDG_S_P_DescendingImageUrl")]
        public string DescendingImageUrl
        {
            get { return this.GetValue(DESCENDING_IMAGE_URL_PROP, string.Empty); }
            set { this.SetValue(DESCENDING_IMAGE_URL_PROP, value); }
        }

        #endregion //DescendingImageUrl

		/// <summary>
		/// Gets/sets the Alt tool tip text of the ascending sort image
		/// </summary>
		/// <seealso cref="Infragistics.Web.UI.GridControls.Sorting.AscendingImageUrl"/>
		/// <seealso cref="AscendingImageAltText"/>
		/// <seealso cref="DescendingImageAltText"/>
		[LocalizedDescription("LD_WDG_S_P_AscendingImageAltText")]
		[DefaultValue(AscendingImageAltDefault)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		public string AscendingImageAltText
		{
			// When no value was stored, the localized ascending tooltip text is returned.
			get { return this.GetValue(ASCENDING_IMAGE_ALT_PROP, SR.GetString("LD_WDG_S_P_AscendingImageToolTip")); }
			set { this.SetValue(ASCENDING_IMAGE_ALT_PROP, value); }
		}

		/// <summary>
		/// Gets/sets the Alt tool tip text of the descending sort image
		/// </summary>
		/// <seealso cref="Infragistics.Web.UI.GridControls.Sorting.DescendingImageUrl"/>
		/// <seealso cref="AscendingImageAltText"/>
		/// <seealso cref="DescendingImageAltText"/>
		[LocalizedDescription("LD_WDG_S_P_DescendingImageAltText")]
		[DefaultValue(DescendingImageAltDefault)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		public string DescendingImageAltText
		{
			// When no value was stored, the localized descending tooltip text is returned.
			get { return this.GetValue(DESCENDING_IMAGE_ALT_PROP, SR.GetString("LD_WDG_S_P_DescendingImageToolTip")); }
			set { this.SetValue(DESCENDING_IMAGE_ALT_PROP, value); }
		}

        #region SortingMode

        /// <summary>
        /// Gets/sets the sorting mode of the grid
        /// </summary>
		[DefaultValue(typeof(SortingMode), "Single")]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_S_P_SortingMode")]
        public SortingMode SortingMode
        {
            get
            {
                // Stored as an int with Single as the default, then cast back to the enum.
                return (SortingMode)this.GetValue(SORTINGMODE_PROP, (int)SortingMode.Single);
            }
            set { this.SetValue(SORTINGMODE_PROP, value); }
        }

        #endregion //SortingMode		        

		#region EnableInheritance
		/// <summary>
		/// Gets or sets a value indicating whether child bands will inherit the same behavior object.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Normally each band in a WHDG has its own settings. This means that settings
		/// such as a behavior is only applicable for the specific grid the behavior 
		/// is attached to. If a band wants to inherit the same behavior settings from
		/// its parent band, this property can be set to true.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_WHDG_HB_P_EnableInheritance")]
        [DefaultValue(false)]
		[NotifyParentProperty(true)]
        public bool EnableInheritance
        {
            get { return this.GetValue(ENABLE_INHERITANCE, false); }
            set { this.SetValue(ENABLE_INHERITANCE, value); }
        }
		#endregion //EnableInheritance

		#region EnableCellMerging
		/// <summary>
		/// Gets and sets a value indicating whether cell merging is enabled for the related band. 
		/// </summary>
		/// <seealso cref="Infragistics.Web.UI.GridControls.Sorting.SortingMode"/>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_S_P_EnableCellMerging")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool EnableCellMerging
		{
			// Combined with each column setting's MergeCells in the merge passes: it applies only
			// to sorted columns that have no sorting setting of their own.
			get { return this.GetValue(CELLMERGING_PROP, false); }
			set { this.SetValue(CELLMERGING_PROP, value); }
		}
		#endregion EnableCellMerging

		#endregion //Command properties

		#region Client Events

		#region ClientEvents
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter( typeof(ExpandableObjectConverter) )]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_ClientEvents")]
		public SortingClientEvents SortingClientEvents
		{
			// Returns the base ClientEvents object cast to the sorting client events type;
			// CreateClientEvents is what makes that cast hold.
			get { return this.ClientEvents as SortingClientEvents; }
		}

		/// <summary>
		/// Creates an instance of clientevents object
		/// </summary>
		/// <returns></returns>
		protected override Infragistics.Web.UI.Framework.ClientEventsBase CreateClientEvents()
		{
			return new SortingClientEvents(this.Grid, this, this.IsTrackingViewState);
		}
		#endregion //ClientEvents
		#endregion //Client Events

		#region Event Definitions

		[Browsable(false)]
		[LocalizedDescription("LD_WDG_SORTING_E_ColumnSorted")]
		public event ColumnSortedHandler ColumnSorted
		{
			// Handlers are stored on the grid's ColumnSorted event rather than on this behavior,
			// so a grid must be set before subscribing.
			add
			{
				this.Grid.ColumnSorted += value;
			}
			remove
			{
				this.Grid.ColumnSorted -= value;
			}
        }

        #endregion //Event Definitions

        #region HasSortedColumnEventHandler

        /// <summary>
        /// Gets a value indicating whether this instance has <see cref="ColumnSorted"/> event handler
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasColumnSortedHandled
        {
            // With a grid, checks the grid's event table for a ColumnSorted handler. Otherwise it
            // checks the owner of the collection holding this behavior, looking at a hierarchical
            // grid's grid view or a band's behavior events.
            get
            {
                if (this.Grid != null)
                {
                    return (this.Grid.GridEvents[WebDataGrid.EventColumnSortedID] != null);
                }

                if (this.OwnerCollection != null)
                {
                    if (typeof(WebHierarchicalDataGrid).IsAssignableFrom(this.OwnerCollection.Owner.GetType()))
                        return (((WebHierarchicalDataGrid)this.OwnerCollection.Owner).GridView.GridEvents[WebDataGrid.EventColumnSortedID] != null);

                    if (this.OwnerCollection.Owner.GetType() == typeof(Band))
                        return (((Band)this.OwnerCollection.Owner).BehaviorEvents[Band.EventColumnSortedID] != null);
                }

                return false;
            }
        }

        #endregion //HasSortedColumnEventHandler

        #region OnColumnSorted

        /// <summary>
        /// Invokes the grid's ColumnSorted handler with the full sorted list and the clicked
        /// column, only when one is registered. The sorted flag and last key for the client are
        /// recorded either way.
        /// </summary>
        public void OnColumnSorted(ControlDataField column)
        {
            if (this.HasColumnSortedHandled)
            {
                SortingEventArgs args = new SortingEventArgs(this.SortedColumns, column);

                ColumnSortedHandler ev = (ColumnSortedHandler)this.Grid.GridEvents[WebDataGrid.EventColumnSortedID];
                ev(this.Grid, args);
            }

            this._isColumnSorted = true;
            this._lastSortedColumnKey = column.Key;
        }

        #endregion //OnColumnSorted

        #region ViewState methods

        /// <summary>
        /// Expects the two-item ArrayList built by SaveViewState: base state first, then column
        /// settings state or null. A non-empty stored "SortExpression" is then parsed back into
        /// SortedColumns through the Sort setter.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            ArrayList curDataState = (ArrayList)savedState;
            base.LoadViewState(curDataState[0]);
            if (curDataState[1] != null)
                ((IStateManager)this.ColumnSettings).LoadViewState(curDataState[1]);

            object objSortExpression = ViewState["SortExpression"];
            if (objSortExpression as string != null && !string.IsNullOrEmpty(objSortExpression as string))
            {
                this.Sort = objSortExpression as string;
            }
        }

        /// <summary>
        /// The expression is kept in view state only when it is non-empty and columns are sorted,
        /// and is removed otherwise, so an emptied sort is not restored. Column settings state is
        /// null when the collection was never created.
        /// </summary>
        protected override object SaveViewState()
        {
            string sort = this.Sort;

            if (!string.IsNullOrEmpty(sort) && SortedColumns.Count > 0)
            {
                ViewState["SortExpression"] = this.Sort;
            }
            else
            {
                ViewState.Remove("SortExpression");
            }

            return new ArrayList()
            {
                base.SaveViewState(),
                this._columnSettings == null ? null : ((IStateManager)this.ColumnSettings).SaveViewState()
            };
        }
        #endregion ViewState methods

		#region IColumnSettings Members
		/// <summary>
		/// When the behavior is already tracking view state, a new collection starts tracking at
		/// once, so changes made after creation are saved.
		/// </summary>
		ColumnSettingCollection IColumnSettings.ColumnSettings
		{
			get
			{
				if (this._columnSettings == null)
				{
					this._columnSettings = new SortingColumnSettings(this.Grid);
					if (((IStateManager)this).IsTrackingViewState)
					{
						((IStateManager)this._columnSettings).TrackViewState();
					}
				}

				return this._columnSettings;
			}
		}

		string IColumnSettings.ItemName
		{
			get
			{
				return "Sorting Column Setting";
			}
		}
		#endregion //IColumnSettings Members

		protected override void TrackViewState()
		{
			base.TrackViewState();

			// Existing column settings are switched to tracking along with the behavior; one
			// created later starts tracking in the getter above.
			if (((IStateManager)this).IsTrackingViewState)
			{
				if (this._columnSettings != null)
				{
					((IStateManager)this._columnSettings).TrackViewState();
				}
			}
		}

		/// <summary>
		/// The clone's stored sort expression is cleared so it does not restore this instance's
		/// sort, and each column setting is cloned into the clone's own collection.
		/// </summary>
		public override object Clone()
		{
			Sorting clone = (Sorting)base.Clone();

			//Clear the sort from viewstate
			clone.ViewState["SortExpression"] = null;

			if ( this._columnSettings != null && this._columnSettings.Count > 0 )
			{
				int count = this._columnSettings.Count;
                for (int i = 0; i < count; i++ )
				{
					((ColumnSettingCollection)clone.ColumnSettings).Add( (ColumnSetting)this._columnSettings[i].Clone() );
				}
			}

			return clone;
		}

		/// <summary>
		/// Clears the copy's stored sort like Clone, copies column settings only for a deep copy,
		/// and registers this grid's ColumnSorted handler on the copy's grid when both grids exist.
		/// </summary>
		public override void CopyTo(Infragistics.Web.UI.Framework.ObjectBase obj, bool deep)
		{
			base.CopyTo( obj, deep );

			Sorting copy = (Sorting)obj;

			//Clear the sort from viewstate
			copy.ViewState["SortExpression"] = null;

			if (deep && this._columnSettings != null && this._columnSettings.Count > 0)
			{
				int count = this._columnSettings.Count;
				for (int i = 0; i < count; i++ )
				{
					((ColumnSettingCollection)copy.ColumnSettings).Add((ColumnSetting)this._columnSettings[i].Clone());
				}
			}
			
			if( copy.Grid != null && this.Grid != null )
			{
				if (this.HasColumnSortedHandled)
					copy.Grid.GridEvents.AddHandler(WebDataGrid.EventColumnSortedID, this.Grid.GridEvents[WebDataGrid.EventColumnSortedID]);
			}       
		}

		#region IInheritableBehavior Members

		/// <summary>
		/// Copies a ColumnSorted handler into this grid's events from a band's behavior events, or
		/// failing that, from a hierarchical grid's grid view; the band is checked first.
		/// </summary>
		void IInheritableBehavior.CopyBandEvents(IBand band)
		{
			if (this.Grid != null && band is Band && ((Band)band).BehaviorEvents[Band.EventColumnSortedID] != null)
				this.Grid.GridEvents.AddHandler(WebDataGrid.EventColumnSortedID, ((Band)band).BehaviorEvents[Band.EventColumnSortedID]);
			else if (this.Grid != null && band is WebHierarchicalDataGrid && ((WebHierarchicalDataGrid)band).GridView.GridEvents[WebDataGrid.EventColumnSortedID] != null)
                this.Grid.GridEvents.AddHandler(WebDataGrid.EventColumnSortedID, ((WebHierarchicalDataGrid)band).GridView.GridEvents[WebDataGrid.EventColumnSortedID]);
        }
		#endregion //IInheritableBehavior Members

		#endregion Public
	}
	#endregion //Sorting
}
