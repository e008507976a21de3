// Stand-in for the grid control (namespace Infragistics.Win.UltraWinGrid), whose engine no part holds: the part
// of the row-layout container of the card labels that hands each label to 053's CardLabelAreaUIElement.
using System;
using System.Drawing;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Places the card labels of a band in row-layout mode.</summary>
	internal partial class LayoutContainerCardLabelArea
	{
		private CardLabelAreaUIElement element;
		private UIElementsCollection oldElements;

		internal void Initialize( UltraGridBand band, Rectangle rect, CardLabelAreaUIElement element, UIElementsCollection oldElements )
		{
			this.rect = rect;
			this.element = element;
			this.oldElements = oldElements;
		}

		public override void PositionItem( ILayoutItem item, Rectangle itemRect, object containerContext )
		{
			HeaderBase header = item as HeaderBase;
			if ( null != header )
				this.element.AddLabelElementHelper( this.oldElements, itemRect, header, false, false, false, true );
		}
	}
}
