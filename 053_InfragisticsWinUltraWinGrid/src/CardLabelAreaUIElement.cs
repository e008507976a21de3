using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Layout;
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// UIElement that represents the CardLabelArea.
    /// </summary>
	public class CardLabelAreaUIElement : AdjustableUIElement
	{
        #region Private Members
        private bool inFirstCardAreaRow = false;
        #endregion Private Members

        #region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent <see cref="UIElement"/></param>
		public CardLabelAreaUIElement(UIElement parent ) : base( parent, true, false ) 
		{
			

		}
		#endregion Constructor

        #region Base Overrides

        #region ApplyAdjustment
	    /// <summary>
	    /// Called for the element that the mouse was originally down on
        /// when that element is in the process of being adjusted. (e.g. sized/split) 
	    /// </summary>
	    /// <param name="delta">Distance the cursor has moved (since the mouse was pressed down).</param>
	    public override void ApplyAdjustment(Point delta)
	    {
            // Band comes from the enclosing card area. Adjustment only starts when
            // SupportsLeftRightAdjustmentsFromRightBorder is true, and that getter reads this.Band
            // too, so the card area is expected to be present here.
            UltraGridCardSettings cardSettings = this.Band.CardSettings;

            // The new label width is the element's current width plus the horizontal drag. For
            // example, a 100 pixel area dragged 15 pixels right sets LabelWidth to 115, and a 15
            // pixel drag left sets it to 85. No lower bound is applied here.
            cardSettings.LabelWidth = this.Rect.Width + delta.X;

			// Mark the card label area element as dirty so it resyncs its child elements
			// so the label widths will be updated based on the this.Band.CardSettings.LabelWidth
			// (again that we updated above).
			//
			this.ControlElement.DirtyChildElements( );
        } 
	    #endregion ApplyAdjustment

        #region ClipChildren

        /// <summary>
        /// Gets a flag indicating if the area inside the border area should be clipped. Overriden
		/// to return true to clip the contents of the area.
        /// </summary>
		protected override bool ClipChildren
		{
			get
			{
				// Labels are laid out to the full inner width and moved by a pixel to overlap
				// borders, so clipping keeps them from drawing outside the label area.
				return true;
			}
		}
		#endregion ClipChildren

        #region InitAppearance

        /// <summary>
        /// Initializes the appearance
        /// </summary>
        /// <param name="appearance">An inout parameter holding the resolved appearance</param>
        /// <param name="requestedProps">Flags indicating the properties to resolve</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			// Appearance is resolved in the header context, so the label area follows header
			// appearance resolution. When no band is found, the appearance is left unchanged.
			ResolveAppearanceContext context = new ResolveAppearanceContext(typeof(HeaderBase), requestedProps);
			
			UltraGridBand band = this.Band;

			if (band != null)
			{
                context.Role = StyleUtils.GetRole(band, StyleUtils.Role.CardLabelArea, out context.ResolutionOrder);
			    band.ResolveAppearance(ref appearance, ref context);
			}
        }
		#endregion InitAppearance

		#region OnElementAdjustmentStart
		/// <summary>
		/// Call back called before adjusting the label width of the label area. This will
		/// exit the edit mode of the active cell so edit mode is not active
		/// during a label width adjustment.
		/// </summary>
		/// <param name="isUpDownAdjustment">Flag indicating if up/down adjustment will be performed.</param>
		/// <param name="initialUpDownAdjustmentPointInBottomBorder">Flag indicating if the mouse position when the row/cell/column/header is in the bottom border.</param>
		/// <param name="isLeftRightAdjustment">Flag indicating if left/right adjustment will be performed.</param>
		/// <param name="initialLeftRightAdjustmentPointInRightBorder">Flag indicating if the mouse position when the row/cell/column/header is in the right border.</param>
		protected override void OnElementAdjustmentStart(bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
		{
			// This leaves edit mode on the active cell before the drag begins, so that the cell is
			// not being edited while the label widths change under it.
			if ( null != this.CardAreaElement.Band.Layout.ActiveCell )
				this.CardAreaElement.Band.Layout.ActiveCell.ExitEditMode( );
		}
		#endregion OnElementAdjustmentStart

		#region SupportsLeftRightAdjustmentsFromRightBorder

		/// <summary>
		/// Gets a flag indicating if this adjustable element supports left/right adjustments from the right border of the element.
		/// </summary>
		protected override bool SupportsLeftRightAdjustmentsFromRightBorder
		{
			get
			{
                // Only allow label area resizing if AllowLabelSizing is specified.
                // 
                if ( this.Band.UseRowLayoutResolved )
                    return false;

                // Label sizing is offered only outside row layout mode, and only when
                // AllowLabelSizing is set on the band's card settings.
                if ( this.Band.CardSettings.AllowLabelSizing )
                    return true;

                return false;
			}
		}
		#endregion SupportsLeftRightAdjustmentsFromRightBorder

        #endregion Base Overrides

        #region UIRole
        
        /// <summary>
        /// Returns the UIRole applicable to the object.
        /// </summary>
        /// <seealso cref="UltraGridCardSettings.LabelAreaAppearance"/>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get 
            { 
                return StyleUtils.GetRole(this.Band, StyleUtils.Role.CardLabelArea);
            }
        }

        #endregion // UIRole

        #region PositionChildElements


        /// <summary>
		/// Called to position the child elements of this element.
		/// </summary>
		protected override void PositionChildElements( )
		{
			// In row layout mode the header layout manager places the labels, and the manual
			// stacking below is skipped. The old children are handed to the container so existing
			// label elements can be reused.
			if ( this.Band.UseRowLayoutResolved )
			{
				UltraGridBand band = this.Band;
				UIElementsCollection oldElements = this.childElementsCollection;
				this.childElementsCollection = null;

				LayoutContainerCardLabelArea layoutContainer = band.GetCachedLayoutContainerCardLabelArea( );
				layoutContainer.Initialize( band, this.Rect, this, oldElements );
				band.HeaderLayoutManager.LayoutContainer( layoutContainer, null );
				return;
			}

			Rectangle clientRect;
            // The old children are kept so that AddLabelElementHelper can take existing label
            // elements from them instead of creating new ones each time.
            UIElementsCollection oldChildElements = this.ChildElements;
            this.childElementsCollection = null;
			
			// Pull some repeated calls out of the loop.
			bool canMergeBorders = this.Band.Layout.CanMergeAdjacentBorders( this.Band.BorderStyleHeaderResolved );
			// When there is no row element, the last label falls back to the LastItem flags on the
			// header or column.
			HeaderBase lastVisibleHeader = null;
			
			if ( this.RowElement != null )
				lastVisibleHeader = this.Band.GetLastDisplayableCardLabel( this.RowElement.Row );
			
			bool isFirstHeader = true;

            // Take into account the height of rows spanning multiple cards.
            //
            int currentYOffset = 0;
            
            HeaderBase header;
			for ( int j = 0; j < this.Band.OrderedHeaders.Count; j++ )
			{
				header = this.Band.OrderedHeaders[ j ];
				
				// Null and hidden headers take no space and do not count as the first item.
				if ( header == null || header.Hidden )
					continue;

				if ( header.IsGroup )
				{
					// Use the resolved property
					IEnumerable<UltraGridColumn> columnsResolved = header.Group.ColumnsResolved;

					if (columnsResolved == null)
						continue;

					// A group header draws no label of its own. Each visible column in the group
					// gets its own stacked label instead.
					foreach (UltraGridColumn column in columnsResolved)
					{
						if ( column.Header.Hidden )
							continue;

                        // If the padding is not specified and the sign of the label height is 
                        // negative then the cardCellHeight here would be negative and mess up the
                        // layout. CardCellHeight of the column takes care of this.
                        //
                        int cardCellHeight = column.CardCellHeight;

						// With variable-height cards, a column whose value is not displayed in
						// this row's card gets no label, so the labels stay lined up with the
						// cells that are shown.
						if ( null == this.RowElement || 
							this.CardAreaElement.VariableHeight == false ||
							true == column.ShouldCellValueBeDisplayedInCard( this.RowElement.Row ) )
						{
							clientRect = this.RectInsideBorders ;
                            Rectangle rect = this.Rect;
                            clientRect.Y = rect.Top + currentYOffset;
                            // Take into account the height of rows spanning multiple cards.
                            //
                            clientRect.Height = cardCellHeight;
                            currentYOffset += clientRect.Height;

							this.AddLabelElementHelper(
								oldChildElements,
								clientRect, 
								column.Header, 
								canMergeBorders,
								isFirstHeader,
								lastVisibleHeader != null ? column.Header.Equals( lastVisibleHeader ) : column.LastItem && header.LastItem,
								false
								);

							// Only the first label that is actually added counts as the first
							// item; skipped headers do not clear this flag.
							isFirstHeader = false;
						}
					}

					continue;
				}

				UltraGridColumn tempColumn = header.Column;

				if ( null == this.RowElement || 
					this.CardAreaElement.VariableHeight == false ||
					true == tempColumn.ShouldCellValueBeDisplayedInCard( this.RowElement.Row ) )
				{
					clientRect = this.RectInsideBorders ;

                    // Take into account the height of rows spanning multiple cards.
                    //
                    Rectangle rect = this.Rect;
                    clientRect.Y = rect.Top + currentYOffset;
                    // Assign the card cell height (which takes into account the multi-row
                    // span in a card) to the height of the label area.
                    //
                    clientRect.Height = tempColumn.CardCellHeight;
					currentYOffset += clientRect.Height;

					this.AddLabelElementHelper(
						oldChildElements,
						clientRect, 
						header, 
						canMergeBorders,
						isFirstHeader,
						lastVisibleHeader != null ? header.Equals( lastVisibleHeader ) : header.LastItem,
						false
						);

					// Reset the isFirstHeader flag
					isFirstHeader = false;
				}
			}
		}
		#endregion PositionChildElements

        #region AddLabelElementHelper
        /// <summary>
        /// This reuses an existing CardLabelUIElement from oldElements, or creates a new one, then
        /// sizes it and binds it to the header. In row layout mode the layout manager has already
        /// set the rectangle, so no border-overlap adjustment is made.
        /// </summary>
        internal void AddLabelElementHelper(
			UIElementsCollection	oldElements,
			Rectangle				rcElement,
			HeaderBase				header,
			bool					overlapTopLabelBorder,
			bool					isFirstItem,
			bool					isLastItem,
			bool					rowLayoutMode )
		{
			CardLabelUIElement labelElement = 
				(CardLabelUIElement)UIElement.ExtractExistingElement(
					oldElements, typeof(CardLabelUIElement), true);

			if ( null == labelElement )
				labelElement = new CardLabelUIElement( this );

			if ( !rowLayoutMode )
				this.AdjustElementRectForBorderOverlap( ref rcElement, overlapTopLabelBorder, isFirstItem, isLastItem );
			
			labelElement.Rect = rcElement;

			labelElement.InitializeHeader( header );

			this.ChildElements.Add( labelElement );
		}
		#endregion AddLabelElementHelper

        #region AdjustElementRectForBorderOverlap
        /// <summary>
        /// This grows the label rectangle by one pixel, up, down or left, wherever neighbouring
        /// borders can merge, so two adjacent borders draw as a single line. The branch order
        /// matters, because only the first matching top-border case is applied.
        /// </summary>
        private void AdjustElementRectForBorderOverlap( 
			ref Rectangle rcElement, 
			bool	overlapTopLabelBorder,
			bool	isFirstItem,
			bool	isLastItem)
		{
			bool canMergeRowBorders		= this.Band.Layout.CanMergeAdjacentBorders( this.Band.BorderStyleRowResolved);
			bool canMergeCardBorders	= this.Band.Layout.CanMergeAdjacentBorders( this.Band.BorderStyleCardAreaResolved );
			
			bool canMergeHeaderBorders	= this.Band.Layout.CanMergeAdjacentBorders( this.Band.BorderStyleHeaderResolved);
			
			bool showCaption			= this.Band.CardSettings.ShowCaption ;
			bool areLabelsMerged		= this.Band.CardSettings.StyleResolved == CardStyle.MergedLabels; ;

			bool inFirstRow				= this.InFirstCardAreaRow;
			int spacingVertical			= this.Band.CardSpacingVertical;
			int spacingHorizontal		= this.Band.CardSpacingHorizontal;

			// Only one top-overlap case ever applies. Moving Y up by one while adding one to
			// Height keeps the bottom edge in place and shares the top border line.
			if (overlapTopLabelBorder)
			{
                if (areLabelsMerged && !showCaption && !canMergeCardBorders && canMergeRowBorders)
                    rcElement.Height ++;
                else if (areLabelsMerged && !showCaption && canMergeCardBorders && canMergeRowBorders && spacingVertical != 0)
                    rcElement.Height ++;
                else if (!areLabelsMerged && !showCaption && canMergeRowBorders)
                {
                    rcElement.Y--;
                    rcElement.Height ++;

                }
                else if (isFirstItem && inFirstRow && !showCaption && canMergeCardBorders && !canMergeRowBorders && spacingVertical != 0)
                {
                    // do nothing
                }
                else if (isFirstItem && !inFirstRow && !showCaption && canMergeCardBorders && areLabelsMerged && spacingVertical == 0)
                {
                    rcElement.Y--;
                    rcElement.Height ++;
                }
                else if (!showCaption && canMergeCardBorders && (!isFirstItem || inFirstRow))
                {
                    rcElement.Y--;
                    rcElement.Height ++;
                }
                else if (!isFirstItem && !inFirstRow && !showCaption && canMergeHeaderBorders)
                {
                    rcElement.Y--;
                    rcElement.Height ++;
                }
                else if (!inFirstRow && areLabelsMerged && !showCaption && !canMergeCardBorders && spacingVertical == 0)
                {
                    rcElement.Y--;
                    rcElement.Height ++;
                }
                else if (!inFirstRow && !areLabelsMerged && !showCaption && !canMergeRowBorders && spacingVertical == 0)
                {
                    rcElement.Y--;
                    rcElement.Height ++;
                }
                else if (!isFirstItem)
                {
                    rcElement.Y--;
                    rcElement.Height ++;
                }
                else if ( isFirstItem && !showCaption && canMergeHeaderBorders && !canMergeRowBorders && !canMergeCardBorders && inFirstRow && spacingVertical == 0 && this.Band.HeaderVisible )
                {
                    rcElement.Y--;
                    rcElement.Height ++;
                }


            }

			// This is just like the check we do when we overlap the top border. 
			// 
			if (isLastItem)
			{
				if (!areLabelsMerged && canMergeHeaderBorders && canMergeRowBorders)
					rcElement.Height ++;
				else if (areLabelsMerged && canMergeRowBorders)
					rcElement.Height ++;
			}

            // Outside merged-label style, the label moves left by a pixel so its left border
            // shares the card or row border line.
            if (!areLabelsMerged && canMergeHeaderBorders && canMergeRowBorders)
            {
                rcElement.X--;	
                rcElement.Width ++;
            }
            else if (!areLabelsMerged && canMergeHeaderBorders && canMergeCardBorders && spacingHorizontal == 0 )
            {
                rcElement.X--;	
                rcElement.Width ++;
            }

		}
        #endregion AdjustElementRectForBorderOverlap

        #region CardAreaElement
        
        internal CardAreaUIElement CardAreaElement
		{
			get
			{
                // This returns null when the element is not inside a card area.
                return this.GetAncestor(typeof(CardAreaUIElement)) as CardAreaUIElement;
			}
		}
		#endregion CardAreaElement

        #region Band

        internal UltraGridBand Band		
		{
			get
			{
				CardAreaUIElement cardAreaElement =this.CardAreaElement;

				if ( cardAreaElement != null )
					return this.CardAreaElement.Band;

				return null;
			}
		}
		#endregion Band

        #region InFirstCardAreaRow

        /// <summary>
        /// This flag is set from outside the class. AdjustElementRectForBorderOverlap uses it to
        /// choose between top-border cases, because first-row cards have no card above them.
        /// </summary>
        internal bool InFirstCardAreaRow
		{
			get
			{
				return this.inFirstCardAreaRow;
			}
			set
			{
                this.inFirstCardAreaRow = value;
			}
        }
		#endregion InFirstCardAreaRow

        #region RowElement
        
        internal RowUIElementBase RowElement		
		{
			get
			{
                // This returns null when the label area is not inside a row element, for example
                // when one label area serves the merged-label style. Callers then treat every
                // column as displayed.
                return this.GetAncestor( typeof ( RowUIElementBase ) ) as RowUIElementBase;
			}
		}
		#endregion RowElement

    }
}
