using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraColorPalette.UIElements;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraColorPalette
{
    internal class ColorWellDragManager : IDisposable
    {
        #region ColorWellMessageFilter Nested Class

        /// <summary>
        /// While a drag runs, this filter swallows every keyboard message so keys cannot reach the
        /// controls underneath.
        /// </summary>
        private class UltraColorWellMessageFilter : IMessageFilter
        {
            #region Constructor

            internal UltraColorWellMessageFilter(ColorWellDragManager colorWellDragManager) 
			{
				this.colorWellDragManager = colorWellDragManager;
			}

			#endregion Constructor

			#region IMessageFilter Implementation

            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            bool IMessageFilter.PreFilterMessage(ref Message m)
			{
				// Determine if this is a keyboard message we're interested in.
				//
				if ( ( m.Msg < (int)Win32.Msg.WM_KEYFIRST || m.Msg > 0x109 ) )
					return false;

				// Cancel the drag operation in response to an escape keypress.
				//
				if ( m.Msg == (int)Win32.Msg.WM_KEYDOWN )
				{
					// Escape cancels the drag, which restores a colour taken from the custom list
					// to its old index.
					if ( (Keys)m.WParam.ToInt32() == Keys.Escape )
					{
                        this.colorWellDragManager.DragCancel();
					}
				}
				
				// Returning true eats the message, so other keys do nothing during the drag.
				return true;
			}

			#endregion IMessageFilter Implementation

			#region Private Members

			private ColorWellDragManager colorWellDragManager;

			#endregion Private Members
		}
		#endregion ColorWellMessageFilter Nested Class

		#region private members

		private UltraColorPalette colorPalette;
        private ColorWellUIElement colorWellUIElementBeingDragged;
		
		//data members for the temporariliy moved color
		private Color colorBeingDragged;
		private int indexBeingDragged;
		private bool isDraggingFromCustomPalette = false;

		private DragDropIndicatorManager dragDropIndicatorManager = null;
		private Bitmap dragPreviewBitmap = null;
		private UltraColorWellMessageFilter ultraColorWellMessageFilter = null;

		private ColorWellUIElement dropColorWellUIElement;
		private IndicatorAlignment indicatorAlignment;
		private bool isDropValid;

		#endregion private members

		#region constructor

		internal ColorWellDragManager( UltraColorPalette colorPalette )
		{
			this.colorPalette = colorPalette;
		}

		#endregion constructor

		#region internal methods

		private UltraColorPalette ColorPalette
		{
			get { return colorPalette; }
		}

		/// <summary>
		/// Tells whether an operation is in progress.
		/// </summary>
		public bool IsDragging
		{
			// A drag counts as active exactly while the indicator manager exists;
			// DisposeDragDropIndicatorManager ends it by nulling the field.
			get { return null != dragDropIndicatorManager; }
		}
		
		private Bitmap CreateDragPreviewImage()
		{
			this.DisposeDragPreviewImage();

			// The preview is taken from the well at drag start, so later changes to that well do
			// not show in the dragged image.
			this.dragPreviewBitmap = this.colorWellUIElementBeingDragged.DrawToBitmap( false, AlphaBlendMode.Optimized );
			return this.dragPreviewBitmap;
		}

		private void DisposeDragPreviewImage()
		{
			if ( null != this.dragPreviewBitmap )
				this.dragPreviewBitmap.Dispose();
		}

		private void DisposeDragDropIndicatorManager()
		{
			if ( null != this.dragDropIndicatorManager )
			{
				this.dragDropIndicatorManager.HideDragIndicator();
				this.dragDropIndicatorManager.Dispose();
				this.dragDropIndicatorManager = null;
			}
		}

		private void DisposeDragResources()
		{
			this.DisposeMessageFilter();
			// The filter is removed first so no Escape can reach DragCancel while the other drag
			// resources are being torn down.
			this.DisposeDragDropIndicatorManager();
			this.DisposeDragPreviewImage();
		}

		private void DisposeMessageFilter()
		{
            if ( null != this.ultraColorWellMessageFilter )
			{
                Utilities.RemoveMessageFilter(this.ultraColorWellMessageFilter);
                this.ultraColorWellMessageFilter = null;
			}
		}

		/// <summary>
		/// Called to abort the drag operation.
		/// </summary>
        public void DragCancel()
		{
			// Release the mouse capture 
			//
			this.ColorPalette.UIElement.TerminateCapture();

			// Dispose of the resources created 
			//
			this.DisposeDragResources();


			//restore the color to its original index in the custom colors collection
			//
			if( this.isDraggingFromCustomPalette )
			{
				// DragStart removed the colour from the custom list, so cancelling must put it
				// back at the same index.
				UltraPaletteInfo pi = this.ColorPalette.PaletteInfo;
				pi.InsertCustomColor( this.indexBeingDragged, this.colorBeingDragged );
			}
		}

		/// <summary>
		/// Should be called to complete a drag operation and move the node.
		/// </summary>
        public void DragEnd()
		{
			// Release the mouse capture 
			//
			this.ColorPalette.UIElement.TerminateCapture();

			// If the drop is valid, insert the dragged color at the drop position
			//
			if ( isDropValid )
			{
				UltraPaletteInfo pi = this.ColorPalette.PaletteInfo;

				int index = 0;
				if( null != dropColorWellUIElement )
				{
					Point coords = dropColorWellUIElement.Coords;
					// The drop index is the target well's column, plus one when dropping on its
					// far half; dropping right of column 3 inserts at 4.
					index = coords.X;
					if ( indicatorAlignment == IndicatorAlignment.Far )
						index += 1;
				}

					// With no target well, for example a drop on the add-custom-colour button, the
					// colour goes to index 0.
					pi.InsertCustomColor ( index, colorBeingDragged );


			}

			this.DisposeDragResources();
		}

		/// <summary>
		/// Called as the mouse is moving to update the drag indicator position
		/// </summary>
		public void DragMove()
		{
			Point mouseScreenCoords = Cursor.Position;

			// set the drag indicator pos
			//
			Point dragIndicatornScreenCoords = mouseScreenCoords;
			// The preview is centred on the cursor; a 20x20 well is drawn 10 pixels left and up of
			// the pointer.
			dragIndicatornScreenCoords.X -= this.colorWellUIElementBeingDragged.Rect.Width / 2;
			dragIndicatornScreenCoords.Y -= this.colorWellUIElementBeingDragged.Rect.Height / 2;

			dragDropIndicatorManager.ShowDragIndicator(dragIndicatornScreenCoords);
			
			// convert to relative coords
			//
			Point mouseRelativeCoords = this.ColorPalette.PointToClient( mouseScreenCoords );

			bool dropIndicatorIsVisible = false;
			// Drop validity is recomputed on every move, so only the last position before DragEnd
			// counts.
			isDropValid = false;

			// get the element the mouse is hovering over
			//
			UIElement currentElemHoveringOver = this.ColorPalette.UIElement.ElementFromPoint(mouseRelativeCoords);

			if ( null != currentElemHoveringOver )
			{
				Rectangle dropIndicatorRect = Rectangle.Empty;

				dropColorWellUIElement = currentElemHoveringOver as ColorWellUIElement;
				if( null == dropColorWellUIElement )
				{
					CustomPaletteUIElement customPaletteUIElement =	
						currentElemHoveringOver.GetAncestor(typeof( CustomPaletteUIElement )) as CustomPaletteUIElement;

					if( null != customPaletteUIElement )
					{
						// Over empty space in the custom palette, the nearest well is used as the
						// target instead.
						isDropValid = true;//no matter what - this stops the drop indicator from jumpimg to the top left corner when dragged outside
						dropColorWellUIElement = customPaletteUIElement.FindClosestColorWellUIElement( mouseRelativeCoords );
					}
				}

				// there is a valid color well
				//
				if( null != dropColorWellUIElement && dropColorWellUIElement.Parent is CustomPaletteUIElement )
				{
					dropIndicatorRect = colorPalette.RectangleToScreen( dropColorWellUIElement.Rect );

					// now determine if the drop indicator should be near or far
					int half = dropColorWellUIElement.Rect.Left + dropColorWellUIElement.Rect.Width / 2;
					// Pointer left of the well's midpoint puts the indicator before the well;
					// right of it puts it after.
					indicatorAlignment = mouseRelativeCoords.X > half ? IndicatorAlignment.Far : IndicatorAlignment.Near;

					this.dragDropIndicatorManager.ShowDropIndicator(dropIndicatorRect, indicatorAlignment, Orientation.Vertical);
					isDropValid = true;
					dropIndicatorIsVisible = true;
				}
				else
				{
					// get the 'add to custom colors' button
					//
					AddCustomColorButtonUIElement addCustomColorButtonUIElement = currentElemHoveringOver as AddCustomColorButtonUIElement;

					// try the elements parent
					if ( null == addCustomColorButtonUIElement )
					{
						CustomPaletteUIElement customPaletteUIElement =	currentElemHoveringOver.GetAncestor(typeof( CustomPaletteUIElement )) as CustomPaletteUIElement;
					
						if ( null != customPaletteUIElement )					
							addCustomColorButtonUIElement = customPaletteUIElement.GetDescendant(typeof(AddCustomColorButtonUIElement)) as AddCustomColorButtonUIElement;
					}
					
					// if the addcustomcolors button is valid
					//
					if ( null != addCustomColorButtonUIElement )
					{
						dropIndicatorRect = colorPalette.RectangleToScreen( addCustomColorButtonUIElement.Rect );

						this.dragDropIndicatorManager.ShowDropIndicator(dropIndicatorRect, IndicatorAlignment.Near, Orientation.Vertical);
						isDropValid = true;
						dropIndicatorIsVisible = true;
					}
				}
			}

			if( !dropIndicatorIsVisible ) 
				dragDropIndicatorManager.HideDropIndicator();

		}

		/// <summary>
		/// Called to start a drag operation.
		/// </summary>
		/// <returns>Whether a drag operation can start or if the ui element is not draggable.</returns>
        public bool DragStart( ColorWellUIElement colorWellUIElement )
		{
            this.colorWellUIElementBeingDragged = colorWellUIElement;

			// Colour and index are captured before the colour is removed below, so the drag can
			// still restore or reinsert it.
			this.colorBeingDragged = colorWellUIElementBeingDragged.Color;
			this.indexBeingDragged = colorWellUIElementBeingDragged.Index;

			this.isDraggingFromCustomPalette = null != colorWellUIElementBeingDragged.GetAncestor(typeof(CustomPaletteUIElement));

			// Create the drag indicator for the color well being dragged
			//
			this.dragDropIndicatorManager = new DragDropIndicatorManager( Point.Empty, new UIElement[]{this.colorWellUIElementBeingDragged}, 
                Orientation.Vertical, this.colorWellUIElementBeingDragged.Control, 1.0d);
			Bitmap image = this.CreateDragPreviewImage();
			
			dragDropIndicatorManager.InitializeDragIndicator(image);

			DragDropIndicatorSettings dragDropIndicatorSettings = new DragDropIndicatorSettings();
			dragDropIndicatorSettings.Color = Color.FromArgb( 74,144,226 );
			dragDropIndicatorManager.InitializeDropIndicator( dragDropIndicatorSettings );

			// add a message loop filter to listen to every keystroke
			//
			this.ultraColorWellMessageFilter = new UltraColorWellMessageFilter( this );
			// The filter is installed before the colour is removed, so Escape can cancel from that
			// point on.
			Utilities.AddMessageFilter( this.ultraColorWellMessageFilter );

			if( isDraggingFromCustomPalette )
			{
				// we remove the color from the collection
				//
				UltraPaletteInfo pi = this.ColorPalette.PaletteInfo;
				// The colour leaves the custom list for the whole drag and only returns through
				// DragEnd or DragCancel.
				pi.RemoveCustomColorAt( indexBeingDragged );
			}

			return true;
		}

		#endregion internal methods

		#region IDisposable implementation

		public void Dispose()
		{
			this.DisposeDragResources();
		}

		#endregion IDisposable implementation
    }
}
