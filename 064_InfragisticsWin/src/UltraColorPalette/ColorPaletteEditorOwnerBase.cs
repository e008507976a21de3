#region Using directives

using Infragistics.Shared;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraColorPalette.UIElements;
using Infragistics.Win.AppStyling;

#endregion Using directives

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// Base class from which all editor owners inherit.
	/// </summary>
	internal abstract class ColorPaletteEditorOwnerBase : EmbeddableEditorOwnerBase
	{
		#region Private Members

		private UltraColorPalette colorPalette = null;
        /// <summary>
        /// -1 means the owner has not been assigned a tab in the palette.
        /// </summary>
        private int tabIndex = -1;
		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="colorPalette"></param>
		public ColorPaletteEditorOwnerBase( UltraColorPalette colorPalette )
		{
			this.colorPalette = colorPalette;
		}

		#endregion Constructor

		#region Base Class Overrides

		#region DesignMode

		/// <summary>
		/// Overridden. Returns whether the color palette is in design mode.
		/// </summary>
		public override bool DesignMode
		{
			get { return this.colorPalette.IsDesignMode; }
		}

		#endregion DesignMode

		#region GetControl
		
		/// <summary>
		/// Overidden. Returns the underlying control if valid or null otherwise. 
		/// </summary>
		/// <param name="ownerContext">A context specified when calling <see cref="EmbeddableEditorBase.ElementAcquiredFocus"/>, 
		/// <see cref="EmbeddableOverlaySelectedItemsElement.InitAppearance"/>.</param>
		/// <returns>Returns the underlying control if valid or null otherwise. The underlying control may be null in cases 
		/// where the control is not part of a control tree and hence not really usable.</returns>
		public override System.Windows.Forms.Control GetControl( object ownerContext )
		{
			// The palette is returned whatever the context, so callers get null only when the
			// owner was built with a null palette.
			return colorPalette;
		}
		
		#endregion GetControl

		#region IsKeyMapped

		/// <summary>
		/// Overridden. Called by an <see cref="EmbeddableUIElementBase"/>-derived element when it is about to handle a keystroke to determine if the 
		/// owner already supports the specified keystroke. Currentl only called by <see cref="Infragistics.Win.UltraControlUIElement"/> to see if 
		/// <see cref="System.Windows.Forms.Keys.Tab"/> is used by the owner.
		/// </summary>
		/// <param name="keyData">Keyboard value, which represents both the key code for the key along with any modifier flags (shift, control, alt) that are pressed at the same time.</param>
		/// <param name="element">Element in which the key was pressed.</param>
		/// <returns>True if the owner handles this specific keystroke.</returns>
		public override bool IsKeyMapped( Keys keyData, EmbeddableUIElementBase element )
		{
			// Tab is claimed by the owner, so the embedded element does not consume it and the
			// palette handles focus movement.
			if ( keyData == Keys.Tab )
				return true;

			return base.IsKeyMapped( keyData, element );
		}

		#endregion IsKeyMapped

		#region OnEditorMouseDown

		/// <summary>
		/// Overridden. Called when the mouse is pressed over an editor element. Makes that element the 
		/// one with focus in the color palette.
		/// </summary>
		/// <param name="embeddableElem">Element within which the mouse operation was done.</param>
		/// <param name="e">Event object associated with the mouse down operation.</param>
		public override void OnEditorMouseDown( EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e )
		{
			base.OnEditorMouseDown( embeddableElem, e );

			// set the embb. element being associated with the editors UIElement as the one we have focus on
			//
			this.ColorPaletteControlUIElement.ElementWithFocus = embeddableElem;
		}

		#endregion OnEditorMouseDown

		#region ShouldDrawFocus

		/// <summary>
		/// Returns true if the element should draw a focus if it has focus.
		/// </summary>
		/// <param name="ownerContext">Owner context.</param>
		/// <returns>True if focus should be drawn (if element has input focus).</returns>
		public override bool ShouldDrawFocus( object ownerContext )
		{
			EmbeddableUIElementBase editorElem = this.GetEditorElement( ownerContext );

			// A focus cue is forced only for the element the palette records as focused; for every
			// other element the base decides.
			if ( editorElem != null &&
				editorElem == this.ColorPaletteControlUIElement.ElementWithFocus )
				return true;

			return base.ShouldDrawFocus( ownerContext );
		}
		#endregion ShouldDrawFocus

		#endregion Base Class Overrides

		#region Properties

		#region ColorPalette

		/// <summary>
		/// Gets the reference to the control that is the owner of the embeddable editor
		/// </summary>
		public UltraColorPalette ColorPalette
		{
			get { return this.colorPalette; }
		}

		#endregion ColorPalette

		#region ColorPaletteControlUI

		/// <summary>
		/// Gets the reference to the control that is the owner of the embeddable editor
		/// </summary>
		public UltraColorPaletteUIElement ColorPaletteControlUIElement
		{
			get { return this.ColorPalette.UIElement; }
		}

		#endregion ColorPaletteControlUI

		#region TabIndex
		/// <summary>
		/// Returns or sets the index of the tab in the colorpalette that this owner represents.
		/// </summary>
		internal int TabIndex
		{
			get { return this.tabIndex; }
			set { this.tabIndex = value; }
		}
		#endregion //TabIndex

		#endregion Properties
	}

	#region ColorPaletteTrackBarEditorOwnerBase Class

	/// <summary>
	/// Base abstract class for trackbars.
	/// </summary>
	internal abstract class ColorPaletteTrackBarEditorOwnerBase : ColorPaletteEditorOwnerBase, IDisposable
	{
		#region Instance Members

		/// <summary>
		/// Derived classes are expected to cache their track image here so that OnDispose can
		/// release it.
		/// </summary>
		protected Image			trackImage;

		#endregion Instance Members

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public ColorPaletteTrackBarEditorOwnerBase( UltraColorPalette colorPalette ) : base( colorPalette )
		{
		}

		#endregion Constructor

		#region Base Class Overrides (ColorPaletteTrackBarEditorOwnerBase)

		#region GetDataType

		/// <summary>
		/// Overridden. Called to determine the type of the underlying data of the initialized element.
		/// </summary>
		/// <param name="ownerContext"></param>
		/// <returns>Returns typeof(int).</returns> 
		public override System.Type GetDataType(object ownerContext)
		{
			return typeof( System.Int32 );
		}

		#endregion //GetDataType

		#region IsEditorAlwaysInEditMode

		/// <summary>
		/// Overridden. Called by the containing control's element when it determines if it should and can 
		/// enter edit mode.
		/// </summary>
		/// <returns>Default implementation returns false. If editor wants to always appear to be in edit 
		/// mode no matter what, it should return true (even if <see cref="EmbeddableEditorOwnerBase.EditAllowed"/> 
		/// is false).</returns>
		public override bool IsEditorAlwaysInEditMode(EmbeddableEditorBase editor)
		{
			// Trackbars always behave as if in edit mode, so the thumb can be dragged without
			// first entering edit mode.
			return true;
		}

		#endregion //IsEditorAlwaysInEditMode

		#region ResolveAppearance

		/// <summary>
		/// Overrided. Resolves the apperance for the area specified.
		/// </summary>
		/// <param name="ownerContext">A context specified when calling <see cref="EmbeddableEditorBase.ElementAcquiredFocus"/>, <see cref="EmbeddableOverlaySelectedItemsElement.InitAppearance"/>.</param>
		/// <param name="appearance">AppearanceData structure.</param>
		/// <param name="requestedProps">AppearancePropFlags structure.</param>
		/// <param name="area">Area for which the appearance is being resolved. See <see cref="EmbeddableEditorArea"/> for the list 
		/// of areas that can be used. Ones specific to the editor, use that enumeration as a bit patten. <b>Note:</b> Bit patten means that you
		/// can combine values of this enumeration using the bitwise or (|) operator.</param>
		/// <param name="hotTracking">Indicates whether the item is being hot tracked.</param>
		/// <param name="customArea">Additional custom area to look up appearance in. If this is specified, first appearance will be looked up with
		/// this value. Then, only if a value for the property isn't found it will be looked up with the built in areas specified via the area parameter.</param>
		/// <returns>Returns true if any of the appearance values were resolved, false if neither value was resolved.</returns>
		public override bool ResolveAppearance( object ownerContext, 
												ref AppearanceData appearance, 
												ref AppearancePropFlags requestedProps, 
												EmbeddableEditorArea area, 
												bool hotTracking, 
												string customArea )
		{
			// Only the "Track" and "Thumb" custom areas get special images; every area, including
			// unknown ones, falls through to the shared settings below.
			switch ( customArea )
			{
				case "Track":
				{
					// get the track ui element
					//
					UIElement trackElem = this.GetEditorElement(ownerContext);

					if ( null != trackElem )
					{
						// get the track ui element from the main trackbar area
						//
						UIElement elem = trackElem.GetDescendant(typeof(Infragistics.Win.UltraWinEditors.TrackUIElement));
						// If the track element is not found, no image is set and the track keeps
						// whatever background was resolved.
						if ( null != elem )
						{
							// Now that we have resolved the appearance, create the track image and set it in 
							// the appearance. Note that it is important that we set the ImageBackground property
							// or else the track will be drawn with the appearance's border color which we don't 
							// want. 
							//
							Size size = elem.Rect.Size;
							// The image is asked for at the track's current size on every resolve,
							// so it follows any resizing.
							Image trackImage = this.GetTrackImage(size);
							appearance.ImageBackground = trackImage;
							// A cleared flag tells later resolution that this property is already
							// settled and must not be overwritten.
							requestedProps = requestedProps &~ 
								AppearancePropFlags.ImageBackground;

							// we want the trackimage to be opaque
							//
							appearance.ImageBackgroundAlpha = Alpha.Opaque;
							requestedProps = requestedProps &~ 
								AppearancePropFlags.ImageBackgroundAlpha;
						}
					}
					break;
				}

				case "Thumb":
				{
					UltraColorPalette colorPalette = this.ColorPalette;
					bool trackbarFocused = false;

					// If this trackbar is the element with focus, 
					//
					UIElement elemWithFocus = colorPalette.UIElement.ElementWithFocus;
					if ( null != elemWithFocus )
					{
						UIElement elem = this.GetEditorElement( ownerContext );
						// The thumb draws as focused only when this editor's element is the
						// palette's focus element.
						if ( elemWithFocus == elem )
							trackbarFocused = true;
					}

					// get the size of the image to be the same size as the trackbar width/height
					//
					int size = colorPalette.Metrics.TrackbarThickness;
					// The thumb is square, with each side equal to the trackbar thickness; a
					// thickness of 16 gives a 16x16 image.
					Size thumbImageSize = new Size(size, size);

					// get the thumb image and assign it as the image
					//
					Image imageThumb = this.GetThumbImage( thumbImageSize, trackbarFocused );
					appearance.Image = imageThumb;

					requestedProps = requestedProps &~ 
						( AppearancePropFlags.Image );

					// we want the image to be opaque
					//
					appearance.ImageAlpha = Alpha.Opaque;

					appearance.ImageHAlign = HAlign.Center;
					appearance.ImageVAlign = VAlign.Middle;
	
					// this was causing the thumb for the trackbar when focused was being 
					// drawned as if its was an unfocused trackbar. 
					//
					appearance.ImageBackground = null;
					break;
				}

				default:
				{
					break;
				}
			}


			// These are set for every area, so no resolved back colour, gradient or hatch can show
			// behind the images.
			appearance.BackColor = Color.Transparent;
			appearance.BackGradientStyle = GradientStyle.None;
			appearance.BackHatchStyle = BackHatchStyle.None;

			appearance.ImageBackgroundOrigin = ImageBackgroundOrigin.Relative;
			appearance.ImageBackgroundDisabled = null;
			appearance.ImageBackgroundStretchMargins = null;

			// ColorPalette no longer uses the system appearance look. Turn off the system appearance look.
			// 
			if ( "Thumb" != customArea )
				appearance.ImageBackgroundStyle = ImageBackgroundStyle.Default;

			// set the requestedprops to 0 meaning we don't care about any property
			//
			requestedProps = AppearancePropFlags.None;

			// return true
			//
			return true;
		}

		#endregion ResolveAppearance

		#endregion Base Class Overrides
		
		#region Protected Abstract Methods

		/// <summary>
		/// Returns an image that can be used as the thumb of the track bar.
		/// </summary>
		/// <returns></returns>
		protected abstract Image GetThumbImage( Size size, bool focused );

		/// <summary>
		/// Returns an image that can be used as the background for the track bar.
		/// </summary>
		/// <returns></returns>
		protected abstract Image GetTrackImage( Size size );
		
		#endregion Protected

		#region Private Methods

		/// <summary>
		/// Called so that the tracker knows to start disposing its used resources.
		/// </summary>
		protected void OnDispose()
		{
			// The field is disposed but not set to null, so a second Dispose disposes the same
			// image again.
			if ( null != this.trackImage )
				this.trackImage.Dispose();
		}
		#endregion Private Methods 

		#region IDisposable Implementation

		public void Dispose()
		{
			this.OnDispose();
		}
		#endregion // IDispoable Implementation
	}

	#endregion ColorPaletteTrackBarEditorOwnerBase Class
}
