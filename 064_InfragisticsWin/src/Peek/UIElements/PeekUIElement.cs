using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using System.Drawing;

namespace Infragistics.Win.Peek.UIElements
{
	/// <summary>
	/// UIElement associated with <see cref="PeekControl"/>
	/// </summary>
	public class PeekUIElement : ControlUIElementBase
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of <see cref="PeekUIElement"/>
		/// </summary>
		/// <param name="peek">Associated <see cref="PeekControl"/></param>
		public PeekUIElement( PeekControl peek )
			: base( peek, peek )
		{
		}

		#endregion //Constructor

		#region Base Class Overrides

		#region DrawBorders

		/// <summary>
		/// Overridden. Does not draw the standard buttonface style border.
		/// </summary>
		protected override void DrawBorders( ref UIElementDrawParams drawParams )
		{
		}

		#endregion //DrawBorders

		#region InitAppearance

		/// <summary>
		/// Intializes the appearance used to render the element specified in an AppearanceData structure.
		/// </summary>
		/// <param name="appearance">Recieves the merged resolved appearance.</param>
		/// <param name="requestedProps">Specifies the properties for which values are being requested.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// call the peek to allow it to resolve the appearance through the UIRole.
			this.PeekControl.ResolveAppearance( ref appearance, ref requestedProps, this.UIRole );

			// The peek resolves first, so its values take precedence over the base defaults for
			// every property it fills in.
			base.InitAppearance( ref appearance, ref requestedProps );
		}

		#endregion //InitAppearance

		#region OnAfterDraw

		/// <summary>
		/// Invoked after drawing the element.
		/// </summary>
		/// <param name="defaultDrawParams"></param>
		protected override void OnAfterDraw( ref UIElementDrawParams defaultDrawParams )
		{
			// The outline is drawn after the base drawing so it sits on top of the background and
			// borders.
			base.OnAfterDraw( ref defaultDrawParams );

			System.Drawing.Drawing2D.GraphicsPath renderPath = this.PeekControl.RenderPath;

			if ( renderPath != null )
			{
				defaultDrawParams.Graphics.DrawPath(
					defaultDrawParams.GetPen( DrawCache.PenType.Solid, defaultDrawParams.AppearanceData.BorderColor ),
					renderPath );
			}
		}

		#endregion //OnAfterDraw

		#region PositionChildElements

		/// <summary>
		/// Method that is overridden to provide the positioning logic for the child elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			PeekControl peek = this.PeekControl;
			// The old children are kept aside so the caption element can be reused rather than
			// rebuilt on each layout.
			UIElementsCollection childElements = this.childElementsCollection;
			this.childElementsCollection = null;

			// get the caption rect from the peek
			Rectangle rect = peek.CaptionRect;

			// buid a caption element if we have a valid rect
			if ( !rect.IsEmpty )
			{
				PeekCaptionUIElement captionUIElement = UIElement.ExtractExistingElement( childElements, typeof( PeekCaptionUIElement ), true ) as PeekCaptionUIElement;

				if ( captionUIElement == null )
					captionUIElement = new PeekCaptionUIElement( this );

				Padding captionPadding = peek.PeekOwner == null
					? Padding.Empty
					: peek.PeekOwner.CaptionMargin;

				// The caption margin enlarges the rect outward; for example, a margin of 2 on
				// every side turns (10,10,100,20) into (8,8,104,24).
				rect.X -= captionPadding.Left;
				rect.Y -= captionPadding.Top;
				rect.Width += captionPadding.Horizontal;
				rect.Height += captionPadding.Vertical;

				captionUIElement.Rect = rect;

				this.ChildElements.Add( captionUIElement );
			}

			// get the content rect from the peek
			rect = peek.ContentRect;

			// if we have a valid rect, position the content control and set the rect
			if ( !rect.IsEmpty )
			{
				// PeekOwner is read here without a null check, unlike the caption branch, so a
				// non-empty content rect requires an owner.
				Control content = peek.PeekOwner.Content;

				// need to clear the dock. docking happens based on the controls bounds changing
				// and we need the bounds to remain what was just set
				content.Dock = DockStyle.None;
				content.Bounds = peek.ContentRect;

				peek.Controls.Add( content );

				// Adding the content comes first so that the loop below can tell it apart from
				// everything else the peek holds.
				content.Visible = true;

				// remove every other control from the peek
				//
				List<Control> controlsToRemove = new List<Control>();

				// Removal is deferred to a second list because changing peek.Controls while
				// enumerating it would throw.
				foreach ( Control control in peek.Controls )
				{
					if ( control != content )
						controlsToRemove.Add( control );
				}

				foreach ( Control control in controlsToRemove )
				{
					peek.Controls.Remove( control );
				}
			}

			// The base call runs after the children are rebuilt so it works with the new child
			// list.
			base.PositionChildElements();
		}


		#endregion //PositionChildElements

		#region UIRole

		/// <summary>
		/// Returns the associated <see cref="UIRole"/>.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				PeekControl peek = this.PeekControl;

				// Null is returned when the element's control is not a PeekControl, so callers
				// must allow for no role.
				if ( peek == null )
					return null;

				return peek.PeekUIRole;
			}
		}

		#endregion //UIRole

		#endregion //Base Class Overrides

		#region Properties

		#region PeekControl

		private PeekControl PeekControl
		{
			get { return this.Control as PeekControl; }
		}

		#endregion //PeekControl

		#endregion //Properties
	}
}
