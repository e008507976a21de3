using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinGrid
{
	#region UltraGridBand

	public partial class UltraGridBand : Infragistics.Shared.KeyedSubObjectBase, ISelectionStrategyProvider, ISerializable, Infragistics.Win.Layout.ILayoutGroup
	{
        #region ILayoutGroup Members

        // F44 - WinGrid should provide RowLayout based API for resizing columns
        // 
        internal void AutoResizeLayoutItem(Infragistics.Win.Layout.ILayoutItem autoResizeItem,
			RowsCollection rowsContext, Size containerSize, UIElement elem)
        {
            // Hidden items and non-column items are ignored without any events firing.
            if ( autoResizeItem == null || !autoResizeItem.IsVisible )
                return;

            UltraGridColumn column = null;

            if ( autoResizeItem is UltraGridColumn )
                column = (UltraGridColumn)autoResizeItem;
            else if ( autoResizeItem is ColumnHeader )
                column = ((ColumnHeader)autoResizeItem).Column;

            // we only deal with columns and their labels
            //
            if ( null == column )
                return;

			// Ensure layout has been performed
			//
			this.VerifyRowLayoutCache();

            // determines if a resize was actually done
            //
            bool anyResize = false;

            UltraGridBase grid = this.Layout.Grid;

            // get the layout item dimensions collection and the control size
            //
            Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection cellAreaLayoutItemDimensions = null, 
                headerLayoutItemDimensions = null;

			Infragistics.Win.Layout.GridBagLayoutManager layoutManager = null;
            Size sz = System.Drawing.Size.Empty;
            this.GetLayoutResizeItems( elem, ref autoResizeItem, containerSize, 
                out layoutManager, 
                out sz, 
                out cellAreaLayoutItemDimensions, 
                out headerLayoutItemDimensions, false);

            // get the layout item's dimensions bounds
            //
            Infragistics.Win.Layout.GridBagLayoutItemDimensions autoResizeDims =
                headerLayoutItemDimensions[autoResizeItem];

            Size originalSize = autoResizeDims.Bounds.Size;

            // BR10010
            // As we go through column and headers in the band to resize the one of interest,
            // we also record the new column widths so that they can be applied with an event
            // is fired just before applying the change so that the event sink can cancel the 
            // change if necessary
            //
            List<RowLayoutColumnInfoWidthHelper> newColumnWidths = new List<RowLayoutColumnInfoWidthHelper>();

            // record the prospective new size (different dimension is -1)
            //
            Size newSize = new Size( -1, originalSize.Height );

            // determine if we are to autofit all the columns in the band
            //
            bool autoFitAllColumns = this.Layout.AutoFitAllColumns;

            // fire BeforeRowLayoutItemResized event...
            //
            UltraGrid ultraGrid = grid as UltraGrid;
            // In auto-fit mode the Before event fires before anything is measured, because
            // preferred sizes are written during the loop and can't be held back afterwards. The
            // proposed width is therefore still -1 at this point.
            if ( null != ultraGrid && autoFitAllColumns )
            {
                // construct the event args...
                //
                BeforeRowLayoutItemResizedEventArgs e = new BeforeRowLayoutItemResizedEventArgs( 
                    autoResizeItem, originalSize, newSize );

                if ( null != ultraGrid )
                    ultraGrid.FireEvent( GridEventIds.BeforeRowLayoutItemResized, e );

                if ( e.Cancel )
                    return;
            }

            // Captures the prior state so the finally block restores it rather than forcing it
            // back to false. This keeps an outer caller's suppression intact.
            bool origDesignerChangeNotificationsDisabled = null != grid && grid.DesignerChangeNotificationsDisabled;

			if ( grid != null )
				grid.DesignerChangeNotificationsDisabled = true;

			// Prevent Verify having to rebuilt the whole layout everytime we call
			// ResizeLayoutItemHelper. 
			//
			this.dontVerifyRowLayoutCache = true;
			
			try
			{
				// Pass 0 handles the cell area and pass 1 the header area. The header pass runs
				// only when headers live in a separate layout area; otherwise the cell area
				// already contains the header item.
				for ( int i = 0; i < 2; i++ )
				{
					// skip the header area layout manager if the headers are in the same layout as
					// the other layout items
					//
					if ( 0 != i && !AreColumnHeadersInSeparateLayoutArea )
						continue;

					bool isHeaderArea = 1 == i;

					Infragistics.Win.Layout.LayoutManagerBase layoutMgr =
						isHeaderArea ? this.HeaderLayoutManager : this.RowLayoutManager;

					Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection itemDimensions =
						isHeaderArea ? this.LayoutItemDimensionsHeaderArea : this.LayoutItemDimensionsCellArea;

					if ( null == itemDimensions )
						continue;

                    // With separate areas, the column goes to the cell area and its header to the
                    // header area. In a combined area the item passed in is used as it is.
                    Infragistics.Win.Layout.ILayoutItem item = this.AreColumnHeadersInSeparateLayoutArea ?
                        ( isHeaderArea ? (Infragistics.Win.Layout.ILayoutItem)column.Header : column )
                        : autoResizeItem;
						
					// make sure that item is a part of the item dimensions collection for the current area
					//
					if ( !itemDimensions.Exists( item ) )
                        continue;

                    // column's preferred size gets applied to all columns in the same Col when
                    // they are configured independently
                    //
                    int newWidthForColumn = int.MinValue;

                    Infragistics.Win.Layout.GridBagLayoutItemDimensions colSpan = itemDimensions[item];
                    for ( int j = 0; j < layoutMgr.LayoutItems.Count; j++ )
                    {
                        Infragistics.Win.Layout.ILayoutItem curItem = (Infragistics.Win.Layout.ILayoutItem)layoutMgr.LayoutItems[j];

                        if ( null != curItem && itemDimensions.Exists( curItem ) && curItem.IsVisible )
                        {
                            Infragistics.Win.Layout.GridBagLayoutItemDimensions itemSpan = itemDimensions[curItem];

                            // all columns inside the same col are suspect
                            //
                            if ( !( colSpan.OriginX + colSpan.SpanX == itemSpan.OriginX + itemSpan.SpanX ) )
                                continue;

                            UltraGridColumn columnTemp =
                                curItem is UltraGridColumn ? (UltraGridColumn)curItem :
                                curItem is ColumnHeader ? ((ColumnHeader)curItem).Column : null;

                            if ( null == columnTemp )
                                continue;

                            // skip UIElements that we'll not be positioning
                            //
                            if ( curItem is UltraGridColumn && !columnTemp.RowLayoutColumnInfo.ShouldPositionCellElement )
                                continue;

                            if ( curItem is HeaderBase && !columnTemp.RowLayoutColumnInfo.ShouldPositionLabelElement )
                                continue;

                            bool isColumn = curItem is UltraGridColumn;
                            bool isColumnHeader = curItem is ColumnHeader;

                            int newWidth = -1;

                            ColumnAutoSizeMode autoSizeMode = column.AutoSizeModeResolved;
                            // The mode comes from the target column but is applied to every item
                            // that shares its edge. SiblingRowsOnly with no rows context gives no
                            // measurement at all.
                            if ( ColumnAutoSizeMode.SiblingRowsOnly == autoSizeMode && null != rowsContext )
                            {
                                newWidth = columnTemp.PerformAutoResizeHelper( rowsContext, 0, false, isColumnHeader, isColumn );
                            }
                            else if ( ColumnAutoSizeMode.AllRowsInBand == autoSizeMode )
                            {
                                newWidth = columnTemp.PerformAutoResizeHelper( null, 0, false, isColumnHeader, isColumn );
                            }
                            else if ( ColumnAutoSizeMode.None != autoSizeMode )
                            {
                                // Any other mode that is not None passes -1, which differs from
                                // the 0 passed by the two explicit modes.
                                newWidth = columnTemp.PerformAutoResizeHelper( null, -1, false, isColumnHeader, isColumn );
                            }

                            if ( newWidth > 0 )
                            {
                                // compute the new size that the auto resize's column and/or its
                                // label must be resized to
                                //
                                newWidthForColumn = Math.Max( newWidthForColumn, itemSpan.Bounds.Left + newWidth );
                                
                                // BR09557
                                // Defer the resizing an all columns until we know their new widths for
                                // all columns are determined...
                                //
                                if ( autoFitAllColumns )
                                {
                                    if ( isColumnHeader )
                                        columnTemp.RowLayoutColumnInfo.PreferredLabelSize = new Size( newWidth, columnTemp.RowLayoutColumnInfo.PreferredLabelSize.Height );
                                    else if ( isColumn )
                                        columnTemp.RowLayoutColumnInfo.PreferredCellSize = new Size( newWidth, columnTemp.RowLayoutColumnInfo.PreferredCellSize.Height );
                                }
                                else
                                {
									if ( isColumnHeader )
										newColumnWidths.Add( new RowLayoutColumnInfoWidthHelper( false, columnTemp.RowLayoutColumnInfo, newWidth ) );
                                    else if ( isColumn )
										newColumnWidths.Add( new RowLayoutColumnInfoWidthHelper( true, columnTemp.RowLayoutColumnInfo, newWidth ) );
                                }

                                anyResize = true;
							}
						}
					}

                    // Converts the furthest right edge found in this area back to a width measured
                    // from the resized item's own left edge. If nothing was measured,
                    // newWidthForColumn is still int.MinValue, and this subtraction wraps to a
                    // large positive value. It is only used when anyResize is set.
                    int newMaxWidth = ( newWidthForColumn - colSpan.Bounds.Left );

                    // potential fix for BR06000
					//
					if ( anyResize && newMaxWidth > newSize.Width && !autoFitAllColumns )
						newSize = new Size( newMaxWidth, newSize.Height );

					// resize this item by the new dimensions
                    //
                    if ( anyResize && newWidthForColumn > int.MinValue && autoFitAllColumns )
					{
                        Size resizeBy = new Size( newWidthForColumn - colSpan.Bounds.Right, 0 );

						// set a flag since we're already in the auto-resize process, and
						// we don't want any other event handling for the column's resizing
						//
						this.ResizeLayoutItemHelper( elem, autoResizeItem, containerSize, resizeBy, Point.Empty, false, true, false );
					}
				}

                // In the non-auto-fit path the Before event fires only after measuring, so the
                // handler sees the real proposed size. Returning here still runs the finally
                // block, but it skips the After event and applies none of the collected widths.
                if ( anyResize && null != ultraGrid && !autoFitAllColumns )
                {
                    // construct the event args...
                    //
                    BeforeRowLayoutItemResizedEventArgs e = new BeforeRowLayoutItemResizedEventArgs( 
                        autoResizeItem, originalSize, newSize );

                    if ( null != ultraGrid )
                        ultraGrid.FireEvent( GridEventIds.BeforeRowLayoutItemResized, e );

                    if ( e.Cancel )
                        return;

                    foreach ( RowLayoutColumnInfoWidthHelper newRowLayoutInfoWidth in newColumnWidths )
                    {
                        newRowLayoutInfoWidth.ApplyNewWidth();
                    }

                }
			}
			finally
			{
				this.dontVerifyRowLayoutCache = false;

				if ( grid != null )
					grid.DesignerChangeNotificationsDisabled = origDesignerChangeNotificationsDisabled;
			}

            // fire the AfterRowLayoutItemResized event...
            //
            if ( anyResize )
            {
                ultraGrid = grid as UltraGrid;
                if ( null != ultraGrid )
                    ultraGrid.FireEvent( GridEventIds.AfterRowLayoutItemResized, new AfterRowLayoutItemResizedEventArgs( autoResizeItem ) );
            }
		}
        #endregion // ILayoutGroup Members

        internal RowLayoutCellNavigation RowLayoutCellNavigationVerticalResolved
		{
			get
			{
				RowLayoutCellNavigation rowLayoutCellNavigationVertical = this.HasOverride 
					? this.overrideObj.RowLayoutCellNavigationVertical
					: RowLayoutCellNavigation.Default;

				// Resolution order is band override, then layout override, then Snaking as the
				// final fallback.
				if ( rowLayoutCellNavigationVertical == RowLayoutCellNavigation.Default )
				{
					if ( this.layout.HasOverride )
						rowLayoutCellNavigationVertical = this.layout.Override.RowLayoutCellNavigationVertical;

					if ( rowLayoutCellNavigationVertical == RowLayoutCellNavigation.Default )
						rowLayoutCellNavigationVertical = RowLayoutCellNavigation.Snaking;
				}

				return rowLayoutCellNavigationVertical;
			}
		}

        // BR12162 - BR12163
        //
        internal static Infragistics.Win.Layout.GridBagLayoutManager CreateGridBagLayoutManager()
        {
            Infragistics.Win.Layout.GridBagLayoutManager gridBagLayoutManager = new Infragistics.Win.Layout.GridBagLayoutManager();

            // BR19355
            // These are only used by the columnchooser for the custom row layout.
            //
            gridBagLayoutManager.ExpandToFitWidth = true;
            gridBagLayoutManager.ExpandToFitHeight = true;
            gridBagLayoutManager.LayoutMode = Infragistics.Win.Layout.GridBagLayoutManager.GridBagLayoutMode.None;

            return gridBagLayoutManager;
        }

        /// <summary>
        /// Returns a LayoutContainerCellArea
        /// </summary>
        /// <returns></returns>
        internal LayoutContainerCellArea GetCachedLayoutContainerCellArea()
        {
            // Created lazily once per band and reused; callers share the same instance.
            if (this.layoutContainerCellArea == null)
            {
                this.layoutContainerCellArea = LayoutContainerCellArea.CreateEmpty();
            }
            return this.layoutContainerCellArea;
        }

        /// <summary>
        /// Returns a GetCachedLayoutContainerHeaderArea
        /// </summary>
        /// <returns></returns>
        internal LayoutContainerHeaderArea GetCachedLayoutContainerHeaderArea()
        {
            if (this.layoutContainerHeaderArea == null)
            {
                this.layoutContainerHeaderArea = LayoutContainerHeaderArea.CreateEmpty();
            }
            return this.layoutContainerHeaderArea;
        }

        /// <summary>
        /// Returns a GetCachedLayoutContainerCardCellArea
        /// </summary>
        /// <returns></returns>
        internal LayoutContainerCardCellArea GetCachedLayoutContainerCardCellArea()
        {
            if (this.layoutContainerCardCellArea == null)
            {
                this.layoutContainerCardCellArea = LayoutContainerCardCellArea.CreateEmpty();
            }
            return this.layoutContainerCardCellArea;
        }

        /// <summary>
        /// Returns a GetCachedLayoutContainerCardLabelArea
        /// </summary>
        /// <returns></returns>
        internal LayoutContainerCardLabelArea GetCachedLayoutContainerCardLabelArea()
        {
            if (this.layoutContainerCardLabelArea == null)
            {
                this.layoutContainerCardLabelArea = LayoutContainerCardLabelArea.CreateEmpty();
            }
            return this.layoutContainerCardLabelArea;
        }

        /// <summary>
        /// Returns a LayoutContainerCalcSize
        /// </summary>
        /// <returns></returns>
        internal LayoutContainerCalcSize GetCachedLayoutContainerCalcSize()
        {
            if (this.layoutContainerCalcSize == null)
            {
                this.layoutContainerCalcSize = new LayoutContainerCalcSize();
            }
            return this.layoutContainerCalcSize;
        }

		internal Infragistics.Win.UIElementBorderStyle BorderStyleTemplateAddRowResolved
		{
			get
			{
				object __prop;

				if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CachedProperty.BorderStyleTemplateAddRow,
					out __prop ) )
				{
					Infragistics.Win.UIElementBorderStyle borderStyle = null != this.overrideObj
						? this.overrideObj.BorderStyleTemplateAddRow
						: Infragistics.Win.UIElementBorderStyle.Default;

					// Falls back to the layout override only while the band value is still
					// Default. The result is cached, and the row border style is the final
					// fallback.
					if ( Infragistics.Win.UIElementBorderStyle.Default == borderStyle
						&& this.layout.HasOverride )
						borderStyle = this.layout.Override.BorderStyleTemplateAddRow;

					__prop = StyleUtils.CacheBorderStylePropertyValue( this, StyleUtils.CachedProperty.BorderStyleTemplateAddRow,
						StyleUtils.Role.Row, borderStyle, this.BorderStyleRowResolved );
				}

				return (Infragistics.Win.UIElementBorderStyle)__prop;
			}
		}

		internal int TemplateAddRowSpacingAfterDefault
		{
			get
			{
				// Only an explicitly set (serializable) value counts. Otherwise the regular row
				// spacing is used.
				if ( this.HasOverride && this.overrideObj.ShouldSerializeTemplateAddRowSpacingAfter(  ) )
					return this.overrideObj.TemplateAddRowSpacingAfter;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeTemplateAddRowSpacingAfter(  ) )
					return this.layout.Override.TemplateAddRowSpacingAfter;

				return this.RowSpacingAfterDefault;
			}
		}

		internal int TemplateAddRowSpacingBeforeDefault
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeTemplateAddRowSpacingBefore(  ) )
					return this.overrideObj.TemplateAddRowSpacingBefore;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeTemplateAddRowSpacingBefore(  ) )
					return this.layout.Override.TemplateAddRowSpacingBefore;

				return this.RowSpacingBeforeDefault;
			}
		}

		// FR09631 - FR09633
		internal System.Windows.Forms.AccessibleObject ColHeadersAccessibilityObject
		{
			get
			{
				if (this.HiddenResolved)
					return null;

				// BR33597
				// In card view the header is only exposed for the first band with merged labels.
				if (this.CardView)
				{
					// In card view, only band 0 exposes headers, and only with merged labels.
					if (this.Index != 0 || CardSettings.StyleResolved != CardStyle.MergedLabels)
						return null;
				}
				else if (!this.ColHeadersVisible)
					// BR27816
					// Do not use HeaderVisible here. It really shouldn't be used except for internal rendering 
					// reasons since its used when displaying the case where the user clicks the extra element 
					// to the right of the last visible header and an empty node needs to be displayed.
					return null;

				// Created once and cached; later visibility changes don't recreate it.
				if (this.colHeadersAccessibilityObject == null)
					this.colHeadersAccessibilityObject = this.Layout.Grid.CreateAccessibilityInstance(new HeadersCollection.HeadersAccessibleObject(this));

				return this.colHeadersAccessibilityObject;
			}
		}

		// TFS9002
		internal System.Windows.Forms.AccessibleObject CardScrollbarAccessibilityObject
		{
			get
			{
				if (this.HiddenResolved)
					return null;

				// The card scrollbar is exposed only for band 0 in card view. Otherwise, or when
				// no matching card area element exists, this returns null.
				if (this.CardView == false || this.Index != 0)
					return null;

				RowColRegionIntersectionUIElement intersectElem = this.Layout.UIElementInternal.GetDescendant(typeof(RowColRegionIntersectionUIElement), 
					new object[] { this.Layout.ActiveRowScrollRegion, this.Layout.ActiveColScrollRegion }) as RowColRegionIntersectionUIElement;

				if (intersectElem != null)
				{
					foreach (Infragistics.Win.UIElement elem in intersectElem.ChildElements)
					{
						CardAreaUIElement cardElem = elem as CardAreaUIElement;

						if (cardElem != null && cardElem.Band == this)
							return cardElem.ScrollbarAccessibilityObject;
					}
				}

				return null;
			}
		}

		// BR05598
		// 
		internal BandReference CalcReference
		{
			get
			{
				// Stays null while the band has no layout, so callers must allow for null.
				if ( null == this.calcReference && null != this.Layout )
					this.calcReference = new BandReference( this );

				return this.calcReference;
			}
		}

		// BR06911
		// 
		private void EnsureCalcReferenceNameInitialized( )
		{
			// Compares references, not string contents, so a Key reassigned to an equal but
			// distinct string rebuilds the name.
			if ( null != this.cachedCalcReferenceName && (object)this.lastKey == (object)this.Key )
				return;

			string candidateName = this.Key;

			// If the name is empty then generate a name.
			// 
			if ( null == candidateName || 0 == candidateName.Length )
			{
				// Picks the first generated name not already used as a band key in the layout.
				// Without a layout, the name is always index 0.
				for ( int i = 0; ; i++ )
				{
					candidateName = "_Band_" + i.ToString( );
					if ( null == this.Layout || !this.Layout.SortedBands.Exists( candidateName ) )
						break;
				}
			}

			this.cachedCalcReferenceName = Infragistics.Win.CalcEngine.RefParser.EscapeString( candidateName, false );

			// Lowercased with the calc engine culture, so comparisons don't depend on the current
			// thread culture.
			this.cachedNormalizedCalcReferenceName = this.cachedCalcReferenceName.ToLower( RefUtils.UltraCalcCulture );
			lastKey = this.Key;
		}
		internal string CalcReferenceName
		{
			get
			{
				this.EnsureCalcReferenceNameInitialized( );
				return this.cachedCalcReferenceName;
			}
		}

		// Optimizations
		// Cache the lower cased version of the calc reference name.
		// 
		internal string NormalizedCalcReferenceName
		{
			get
			{
				this.EnsureCalcReferenceNameInitialized( );
				return this.cachedNormalizedCalcReferenceName;
			}
		}

		// Optimization
		//
		internal bool HasCalcReference
		{
			get
			{
				return null != this.calcReference;
			}
		}
							
		/// <summary>
		/// Returns true if this band is valid to be used.
		/// </summary>
		internal bool IsStillValid
		{
			get
			{
				// A negative index is treated the same as a band that has been removed from its
				// collection.
				return !this.Disposed && null != this.Layout && 
					this.Index >= 0 && !this.Layout.Disposed;
			}
		}

		// BR07283
		/// <summary>
		/// Used to determine how the <see cref="DisplayRowCount"/> property should determine it's value.
		/// </summary>
		/// <remarks>
		/// <p class="note">Note: If this property has been set to <b>ChildRowCount</b> you can override the
		/// child row count by using the <see cref="UltraGridBand.FormulaRowIndexSourceResolved"/> and
		/// providing a <see cref="UltraWinGrid.UltraGrid.InitializeRow"/> event handler.</p>
		/// </remarks>
		/// <seealso cref="UltraGridOverride.FormulaRowIndexSource"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FormulaRowIndexSource FormulaRowIndexSourceResolved
		{
			get
			{
				if (null != this.overrideObj &&
					this.overrideObj.ShouldSerializeFormulaRowIndexSource())
					return this.overrideObj.FormulaRowIndexSource;

				return this.layout.FormulaRowIndexSourceDefault;
			}
		}

		// Use the column sizing area. Don't use the spanning.
		// 
		internal ColumnSizingArea ColumnSizingAreaResolvedDefault
		{
			get
			{
				// Row-Layout Functionality
				// Renamed CellSizing to ColumnSizingArea and provided new strongly-typed API on 
				// the ISSOSupport that can be used to control the resizing and moving.
				// 
				if ( this.HasOverride && this.Override.ShouldSerializeColumnSizingArea( ) )
					return this.overrideObj.ColumnSizingArea;

				if ( ! this.Layout.HasOverride )
					return ColumnSizingArea.Default;

				return this.Layout.Override.ColumnSizingArea;
			}
		}

		// Use the column sizing area. Don't use the spanning.
		// 
		internal ColumnSizingArea ColumnSizingAreaResolved
		{
			get
			{
				ColumnSizingArea area = this.ColumnSizingAreaResolvedDefault;

				// Default resolves to HeadersOnly only here. The Default property keeps the
				// unresolved value for callers that need to tell "unset" apart.
				if ( ColumnSizingArea.Default == area )
					area = ColumnSizingArea.HeadersOnly;

				return area;
			}
		}

		// TFS10223
		internal int MergedCellVersion { get { return this.mergedCellVersion; } }
		
		/// <summary>
		/// Marks the merged cells state as being dirty.
		/// </summary>
		internal void BumpMergedCellVersion()
		{
			// The counter lets cached merged-cell state notice staleness. The layout calls below
			// force re-verification and a repaint.
			this.mergedCellVersion++;

			if (this.layout != null)
			{
				// Make sure we call VerifyState to realize the new merged cell state
				this.layout.BumpGrandVerifyVersion();

				this.layout.BumpCellChildElementsCacheVersion();
				this.layout.DirtyGridElement(true);

				if (this.layout.ColScrollRegions != null)
					this.layout.ColScrollRegions.DirtyMetrics();
			}
		}

		// App Styling
		// Optimization. Cache the resolved property values.
		// 
		internal SupportDataErrorInfo SupportsDataErrorInfoResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeSupportDataErrorInfo( ) )
					return this.overrideObj.SupportDataErrorInfo;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeSupportDataErrorInfo( ) )
					return this.layout.Override.SupportDataErrorInfo;

				return SupportDataErrorInfo.None;
			}
		}

		// BR05880
		// 
		internal bool SupportsDataErrorInfoOnRowsResolved
		{	
			get
			{
				SupportDataErrorInfo supportsDEI = this.SupportsDataErrorInfoResolved;
				return SupportDataErrorInfo.RowsAndCells == supportsDEI || SupportDataErrorInfo.RowsOnly == supportsDEI;
			}
		}

		// BR05880
		// 
		internal bool SupportsDataErrorInfoOnCellsResolved
		{	
			get
			{
				SupportDataErrorInfo supportsDEI = this.SupportsDataErrorInfoResolved;
				return SupportDataErrorInfo.RowsAndCells == supportsDEI || SupportDataErrorInfo.CellsOnly == supportsDEI;
			}
		}

		// BR28461
		// (Giving this a bug number of BR28461 to help with with merging).
		// Added SpecialRowPromptField property.
		//
		/// <summary>
		/// Gets or sets the data field used for the special row prompt.
		/// </summary>
		[ Infragistics.Shared.LocalizedDescription("LD_UltraGridBand_P_SpecialRowPromptField") ]
		public string SpecialRowPromptField
		{
			get
			{
				return this.specialRowPromptField;
			}
			set
			{
				if ( value != this.specialRowPromptField )
				{
					this.specialRowPromptField = value;
					this.NotifyPropChange( PropertyIds.SpecialRowPromptField );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized. 
		/// </summary>
		/// <returns>True if the SpecialRowPromptField property should be serialized.</returns>
		protected bool ShouldSerializeSpecialRowPromptField()
		{
			return ( null != this.specialRowPromptField &&
				this.specialRowPromptField.Length > 0 );
		}

		// BR28461
		// (Giving this a bug number of BR28461 to help with with merging).
		//
		/// <summary>
		/// Resets the SpecialRowPromptField property to its default value.
		/// </summary>
		public void ResetSpecialRowPromptField()
		{
			this.SpecialRowPromptField = null;
		}

		// BR28461 - Special Row Prompt
		// 
		internal UltraGridColumn SpecialRowPromptFieldResolved
		{
			get
			{
				string fieldName = this.SpecialRowPromptField;
				// An unset name or a name that matches no column yields null instead of throwing.
				return null != fieldName && fieldName.Length > 0 && this.Columns.Exists( fieldName )
					? this.Columns[fieldName] : null;
			}
		}

		// UltraCalc
		// Cached property values that can come form the Overrides or UltraGridBand.
		// 
		internal Infragistics.Win.UIElementBorderStyle BorderStyleFilterRowResolved
		{
			get
			{
				object __prop;

				if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CachedProperty.BorderStyleFilterRow,
					out __prop ) )
				{
					Infragistics.Win.UIElementBorderStyle borderStyle = null != this.overrideObj
						? this.overrideObj.BorderStyleFilterRow
						: Infragistics.Win.UIElementBorderStyle.Default;

					if ( Infragistics.Win.UIElementBorderStyle.Default == borderStyle
						&& this.layout.HasOverride )
						borderStyle = this.layout.Override.BorderStyleFilterRow;

					__prop = StyleUtils.CacheBorderStylePropertyValue( this, StyleUtils.CachedProperty.BorderStyleFilterRow,
						StyleUtils.Role.Row, borderStyle, this.BorderStyleRowResolved );
				}

				return (Infragistics.Win.UIElementBorderStyle)__prop;
			}
		}

		internal Infragistics.Win.UIElementBorderStyle BorderStyleFilterCellResolved
		{
			get
			{
				object __prop;

				if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CachedProperty.BorderStyleFilterCell,
					out __prop ) )
				{
					Infragistics.Win.UIElementBorderStyle borderStyle = null != this.overrideObj
						? this.overrideObj.BorderStyleFilterCell
						: Infragistics.Win.UIElementBorderStyle.Default;

					if ( Infragistics.Win.UIElementBorderStyle.Default == borderStyle
						&& this.layout.HasOverride )
						borderStyle = this.layout.Override.BorderStyleFilterCell;

					__prop = StyleUtils.CacheBorderStylePropertyValue( this, StyleUtils.CachedProperty.BorderStyleFilterCell,
						StyleUtils.Role.Cell, borderStyle, this.BorderStyleCellResolved );
				}

				return (Infragistics.Win.UIElementBorderStyle)__prop;
			}
		}

		// Merged Cell Feature
		// 
		internal Infragistics.Win.UIElementBorderStyle BorderStyleFilterRowSelectorResolved
		{
			get
			{
				// BR19304
				// Called BorderStyleRowSelectorResolved since we no longer render a border around the
				// two filter row row selectors since they are common to all band in an UltraGrid
				return this.BorderStyleRowSelectorResolved;
			}
		}

		// Merged Cell Feature
		// 
		internal Infragistics.Win.UIElementBorderStyle BorderStyleFilterOperatorResolved
		{
			get
			{
				object __prop;

				if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CachedProperty.BorderStyleFilterOperator,
					out __prop ) )
				{
					Infragistics.Win.UIElementBorderStyle borderStyle = null != this.overrideObj
						? this.overrideObj.BorderStyleFilterOperator
						: Infragistics.Win.UIElementBorderStyle.Default;

					if ( Infragistics.Win.UIElementBorderStyle.Default == borderStyle
						&& this.layout.HasOverride )
						borderStyle = this.layout.Override.BorderStyleFilterOperator;

					// A filter operator inherits the filter cell's border, which in turn falls
					// back to the cell border.
					__prop = StyleUtils.CacheBorderStylePropertyValue( this, StyleUtils.CachedProperty.BorderStyleFilterOperator,
						StyleUtils.Role.FilterOperator, borderStyle, this.BorderStyleFilterCellResolved );
				}

				return (Infragistics.Win.UIElementBorderStyle)__prop;
			}
		}

		internal Infragistics.Win.UIElementBorderStyle BorderStyleSpecialRowSeparatorResolved
		{
			get
			{
				object __prop;

				if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CachedProperty.BorderStyleSpecialRowSeparator,
					out __prop ) )
				{
					Infragistics.Win.UIElementBorderStyle borderStyle = null != this.overrideObj
						? this.overrideObj.BorderStyleSpecialRowSeparator
						: Infragistics.Win.UIElementBorderStyle.Default;

					if ( Infragistics.Win.UIElementBorderStyle.Default == borderStyle
						&& this.layout.HasOverride )
						borderStyle = this.layout.Override.BorderStyleSpecialRowSeparator;

					// Unlike the other resolvers, there is no band style to inherit here, so
					// RaisedSoft is the fixed fallback.
					__prop = StyleUtils.CacheBorderStylePropertyValue( this, StyleUtils.CachedProperty.BorderStyleSpecialRowSeparator,
						StyleUtils.Role.SpecialRowSeparator, borderStyle,
						Infragistics.Win.UIElementBorderStyle.RaisedSoft );
				}

				return (Infragistics.Win.UIElementBorderStyle)__prop;
			}
		}

		internal FilterClearButtonLocation FilterClearButtonLocationResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeFilterClearButtonLocation() )
					return this.overrideObj.FilterClearButtonLocation;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeFilterClearButtonLocation() )
					return this.layout.Override.FilterClearButtonLocation;

				return FilterClearButtonLocation.RowAndCell;
			}
		}

		internal string FilterRowPromptResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeFilterRowPrompt() )
					return this.overrideObj.FilterRowPrompt;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeFilterRowPrompt() )
					return this.layout.Override.FilterRowPrompt;

				return null;
			}
		}

		internal string TemplateAddRowPromptResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeTemplateAddRowPrompt() )
					return this.overrideObj.TemplateAddRowPrompt;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeTemplateAddRowPrompt() )
					return this.layout.Override.TemplateAddRowPrompt;

				return null;
			}
		}

		// FilterRow Feature
		// 
		internal int FilterRowSpacingAfterDefault
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeFilterRowSpacingAfter( ) )
					return this.overrideObj.FilterRowSpacingAfter;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeFilterRowSpacingAfter( ) )
					return this.layout.Override.FilterRowSpacingAfter;

				return this.RowSpacingAfterDefault;
			}
		}

		// FilterRow Feature
		// 
		internal int FilterRowSpacingBeforeDefault
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeFilterRowSpacingBefore( ) )
					return this.overrideObj.FilterRowSpacingBefore;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeFilterRowSpacingBefore( ) )
					return this.layout.Override.FilterRowSpacingBefore;

				return this.RowSpacingBeforeDefault;
			}
		}

		private FilterUIType FilterUITypeResolvedDefault 
		{ 
			get 
			{ 
				if ( this.HasOverride && this.overrideObj.ShouldSerializeFilterUIType( ) )
					return this.overrideObj.FilterUIType;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeFilterUIType( ) )
					return this.layout.Override.FilterUIType;

				return FilterUIType.Default;
			}
		}

		internal FilterUIType FilterUITypeResolved 
		{ 
			get
			{
				FilterUIType filterUIType = this.FilterUITypeResolvedDefault;

				// If the grid is not UltraGrid, then can't show the FilterRowUIType.
				// 
				if ( FilterUIType.FilterRow == filterUIType && !( this.Layout.Grid is UltraGrid ) )
					filterUIType = FilterUIType.HeaderIcons;

				// BR24215
				// Default to HeaderIcons instead of FilterRow.
				// 
				if ( FilterUIType.Default == filterUIType )
					return FilterUIType.HeaderIcons;

				return filterUIType;
			} 
		}

		internal FixedRowIndicator FixedRowIndicatorResolved
		{
			get
			{
				// Fixed row from summary feature should only apply to root band.
				//
				if ( ! this.IsRootBand )
					return FixedRowIndicator.None;

				if ( this.HasOverride && this.overrideObj.ShouldSerializeFixedRowIndicator() )
					return this.overrideObj.FixedRowIndicator;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeFixedRowIndicator() )
					return this.layout.Override.FixedRowIndicator;

				return FixedRowIndicator.None;
			}
		}

		internal int FixedRowsLimitResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeFixedRowsLimit( ) )
					return this.overrideObj.FixedRowsLimit;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeFixedRowsLimit( ) )
					return this.layout.Override.FixedRowsLimit;

				// Zero is returned when neither level sets a limit.
				return 0;
			}
		}

		internal FixedRowSortOrder FixedRowSortOrderResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeFixedRowSortOrder() )
					return this.overrideObj.FixedRowSortOrder;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeFixedRowSortOrder() )
					return this.layout.Override.FixedRowSortOrder;

				return FixedRowSortOrder.Sorted;
			}
		}

		internal FixedRowStyle FixedRowStyleResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeFixedRowStyle() )
					return this.overrideObj.FixedRowStyle;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeFixedRowStyle() )
					return this.layout.Override.FixedRowStyle;

				return FixedRowStyle.Top;
			}
		}

		// NAS v5.2 - Row Summaries
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyleResolved
		{
			get
			{
				if ( this.HasOverride && this.overrideObj.ShouldSerializeGroupBySummaryDisplayStyle() )
					return this.overrideObj.GroupBySummaryDisplayStyle;

				if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeGroupBySummaryDisplayStyle() )
					return this.layout.Override.GroupBySummaryDisplayStyle;

				return GroupBySummaryDisplayStyle.Text;
			}
		}

		// BR07376
		// 
		internal long GetSequenceSummaryRowResolved( bool top )
		{			
			long r;

			if ( this.HasOverride && this.overrideObj.ShouldSerializeSequenceSummaryRow() )
				r = this.overrideObj.SequenceSummaryRow;
			else if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeSequenceSummaryRow() )
				r = this.layout.Override.SequenceSummaryRow;
			else
				r = -1;
				
			// Packs the configured sequence into the high part and a small offset into the low
			// part, so top and bottom summary rows sort on either side of a shared base. With no
			// override r is -1: top gives -260, bottom gives -252. Each step of r moves the key by
			// 256, which keeps the offsets from crossing into the next sequence slot.
			return r * 256 + ( top ? -4 : 4 );
		}

		// NAS 6.3 - Empty Message Row
		// 
		internal long GetSequenceEmptyMessageRowResolved( bool top )
		{			
			long r;

			if ( this.HasOverride && this.overrideObj.ShouldSerializeSequenceEmptyMessageRow() )
				r = this.overrideObj.SequenceEmptyMessageRow;
			else if ( this.layout.HasOverride && this.layout.Override.ShouldSerializeSequenceEmptyMessageRow() )
				r = this.layout.Override.SequenceEmptyMessageRow;
			else
				r = -1;
				
			// Same packing as the summary row sequence, but with offsets of -2 and 2. An empty
			// message row with the same configured sequence therefore sorts between the top
			// summary row (-4) and the bottom summary row (+4). With no override the top key is
			// -258 and the bottom key is -254.
			return r * 256 + ( top ? -2 : 2 );
		}
	}

	#endregion // UltraGridBand 
}
