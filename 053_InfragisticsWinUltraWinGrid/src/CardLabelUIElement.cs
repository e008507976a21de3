using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Element that represents a card label.
    /// </summary>
	public class CardLabelUIElement : HeaderUIElement
	{
        #region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent <see cref="UIElement"/></param>
		public CardLabelUIElement(UIElement parent) : base(parent) { }
		#endregion Constructor

        #region Base Overrides

        #region DrawTheme
        /// <summary>
		/// Draws the properties using visual styles and returns true if successful
		/// </summary>
		/// <param name="drawParams">UIElementDrawParams structure</param>
		/// <returns>A boolean indicating if the element was successfully drawn using visual styles</returns>
		protected override bool DrawTheme(ref UIElementDrawParams drawParams)
		{
			// Visual-style drawing is used only for the XP themed header style. Returning false
			// makes the element draw itself in the normal way.
			if ( this.HeaderStyle == HeaderStyle.XPThemed )
				return base.DrawTheme( ref drawParams );

			return false;
		}
		#endregion DrawTheme

        #region SelectableItem
        
        /// <summary>
        /// Selectable item this element represents/wraps.
        /// </summary>
        public override ISelectableItem SelectableItem
        {
            get
            {
                UltraGridBand band = null;
                UltraGridColumn column = null;
                // Clicking a card label selects the matching cell in that card, not the column.
                // This happens only when a band and column can be found and headers are not in a
                // separate layout area.
                if ( null != this.Header )
                {
                    column = this.Header.Column;
                    if ( null != column ) band = column.Band;
                }

                if ( null != band && !band.AreColumnHeadersInSeparateLayoutArea )
                {
                    // The row comes from this element's context. If no row is found, the click
                    // falls back to the header's normal selectable item.
                    UltraGridRow rowToUse = (UltraGridRow)this.GetContext( typeof( UltraGridRow ), true );
                    if ( null != rowToUse )
                        return rowToUse.Cells[column];
                }

                return base.SelectableItem;
            }
        }
        #endregion SelectableItem

        #endregion Base Overrides

        #region Band

        internal UltraGridBand Band
        {
            get
            {
                CardAreaUIElement cardAreaElement = this.GetAncestor(typeof(CardAreaUIElement)) as CardAreaUIElement;

                if (cardAreaElement != null)
                    return cardAreaElement.Band;

                return null;
            }
        }
        #endregion Band
    }
}
