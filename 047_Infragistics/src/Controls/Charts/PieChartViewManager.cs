/*
 * Connects a pie chart view to the ComponentContainer that hosts it. When a container is supplied,
 * it hooks the container's size events, creates four rendering contexts and an event proxy, and
 * forwards the proxy's mouse events to the owning view. Passing null instead unhooks these and
 * clears them. Each size change is stored by OnContainerResized, which then asks the owner to
 * resize. Resize turns the stored width and height into the Viewport rectangle, and export reads
 * the same stored values. The class also supplies the default slice swatches, outlines, font brush
 * and font.
 */
using System;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Charts.Legends;
using Infragistics.Portable.Graphics;
using Infragistics.Controls;
using Infragistics.Controls.Charts.Services;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Core.Services;
using Infragistics.Portable.Graphics.Media.Imaging;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Components.Tooltips;
namespace Infragistics.Controls.Charts
{
#region PieChartViewManager

	internal class PieChartViewManager
	{
		#region Constructor

		public PieChartViewManager( PieChartBaseView owner)
		{
			this._owner = owner;
		} 
		#endregion //Constructor

		#region Internal Members

		#region Events

		internal void NotifyContainerResized()
		{
			// This dereferences _container, so it can only run after OnContainerProvided has
			// received a non-null container.
			this.OnContainerResized(this._container.Width, this._container.Height);   
		}

		internal void OnContainerResized(double width, double height)
		{
			// EventProxy must already exist here. OnContainerProvided assigns it before it first
			// calls NotifyContainerResized.
			this.EventProxy.Viewport = new Rect(0,0,width, height);
			// Either dimension differing from the stored value raises the flag. For example, going
			// from 400x300 to 400x350 sets it through the height check alone.
			if (this._containerWidth != width) this._sizeChanged = true;
			this._containerWidth = width;
			if (this._containerHeight != height) this._sizeChanged = true;
			this._containerHeight = height;
			// Both dimensions are stored before the owner is notified. Anything that reads them
			// during the owner's resize, including Resize below, therefore sees the new size.
			this._owner.Resize();
		}

		#endregion // Events

		#region Properties

		protected Rect Viewport
		{
			get;
			set;
		}

		#endregion // Properties

		#region Methods
		/// <summary>
		/// Builds the rectangle at the origin from the last stored container size. Before any
		/// resize has run, this is 0x0.
		/// </summary>
		internal Rect Resize()
		{
			this.Viewport = new Rect(0, 0, _containerWidth, _containerHeight);
			return this.Viewport;
		}

		#endregion //Methods

		#endregion //Internal Members

		#region Protected Members

		#region Methods

		internal FontInfo GetOwnerFont()
		{
			return this._owner.Font;
		}

		internal Point GetContainerOffsets()
		{
			// The offsets are always zero, which places content at the container's origin.
			return new Point( 0, 0 );
		}

		#endregion // Methods

		#endregion // Protected Members

		#region Private members


		#region Variables

		private double _containerWidth;
		private double _containerHeight;
		private ComponentContainer _container;
		private PieChartBaseView _owner;

		private bool _sizeChanged;

		#endregion //Variables	
		#endregion //Private members


		public void QueueWork(Action work)		
		{
			this._container.MakePending( work );
		}


		public RenderingContext BackgroundContext
		{
			get; 
			set;
		}

		public RenderingContext MainContext 
		{ 
			get; 
			set; 
		}

		public RenderingContext LabelContext 
		{ 
			get; 
			set; 
		}

		public RenderingContext OverlayContext 
		{ 
			get; 
			set; 
		}

		internal void GetDefaultStyle(
			out BrushCollection brushes, out BrushCollection outlines, 
			out Brush fontBrush, out FontInfo font
			)
		{
			// pieces of custom style that we want to have available 
			// (at the very least be able to provide default values for TLSlicePath)
			brushes = new BrushCollection();
			// The two collections are filled in matching order. Outline i is the darker shade
			// paired with fill i, giving five pairs in total.
			outlines = new BrushCollection();
			
			// some options we were using before, now used as swatches
			var per = new Brush(); per.Fill = "#3d7d8d"; // brush darkest outlined
				var plr = new Brush(); plr.Fill = "#77B5C5"; // brush lighter filled
			var gr = new Brush(); gr.Fill = "#8f8f8f"; // grey darkest outlined
				var glr = new Brush(); glr.Fill = "#C0C0C0"; // grey lighter filled
			var pgr = new Brush(); pgr.Fill = "#608f58"; // brush darkest outlined
				var pglr = new Brush(); pglr.Fill = "#81AE7A"; // lighter filled
			var por = new Brush(); por.Fill = "#f77e11"; // brush darkest outlined
				var polr = new Brush(); polr.Fill = "#FAA958"; // lighter filled
			var pur = new Brush(); pur.Fill = "#7d58a2"; // brush darkest outlined
				var pulr = new Brush(); pulr.Fill = "#A77DBF"; // lighter filled

			// add the ones we want in order in our final set of colors
			brushes.Add(plr);
			brushes.Add(glr);
			brushes.Add(pglr);
			brushes.Add(polr);
			brushes.Add(pulr);

			outlines.Add(per);
			outlines.Add(gr);
			outlines.Add(pgr);
			outlines.Add(por);
			outlines.Add(pur);

			// Black is used only when the model has no font brush of its own.
			fontBrush = new Brush(); fontBrush.Fill = "black"; // default black

			if (this._owner.Model.FontBrush != null)
			{
				fontBrush = this._owner.Model.FontBrush;
			}

			// This reads Container, so the result depends on whether a container has been provided
			// yet.
			font = FontUtil.GetFont(this.Container); // default font
		}

		internal void SetDefaultSliceBrushes(Path slicePath)
		{
			// Both stroke and fill are overwritten, replacing any brushes already on the path.
			slicePath.Stroke = new Brush() { Fill = "#000000" };
			slicePath.Fill = new Brush() { Fill = "#222222" };
		}

		protected EventProxy EventProxy
		{
			get; 
			set;
		}

		internal void OnContainerProvided(object theContainer)
		{
			// A null container means teardown. The proxy is destroyed, the size and invalidation
			// handlers are removed, and all contexts and the proxy are set to null.
			if (theContainer == null)
			{
				if (this.EventProxy != null)
					this.EventProxy.Destroy();

				if (this._container != null)
				{
					// Removing the handlers stops the previous container from calling back into
					// this manager once it has been released.
					this._container.Invalidated -= container_Invalidated;
					this._container.SizeChanged -= container_SizeChanged;
				}

                this.BackgroundContext = null;
                this.MainContext = null;
                this.LabelContext = null;
                this.OverlayContext = null;
                this.EventProxy = null;
				

				return;
			}

			ComponentContainer container = (ComponentContainer)theContainer;
			_container = container;
			// The owner's default brushes and font height are set before the event proxy and
			// rendering contexts are created.
			this._owner.SetDefaultBrushes();
			this._owner.UpdateCurrentFontHeight();

			this.EventProxy = container.GetEventProxy();

			container.Invalidated += container_Invalidated;
			container.SizeChanged += container_SizeChanged;

            // Each of the four layers gets its own context: background, main, labels and overlay.
            this.BackgroundContext = container.GetRenderingContext(false);
            this.MainContext = container.GetRenderingContext(false);
            this.LabelContext = container.GetRenderingContext(false);
            this.OverlayContext = container.GetRenderingContext(false);

			this.EventProxy.OnMouseOver += _owner.CanvasMouseMove;
			this.EventProxy.OnMouseLeave += _owner.CanvasMouseLeave;
			this.EventProxy.OnMouseDown += _owner.CanvasMouseDown;
			this.EventProxy.OnMouseUp += _owner.CanvasMouseUp;
			
			// The model's current flag is copied so the proxy starts out in sync. Later changes
			// arrive through OnIsSurfaceInteractionDisabledChanged.
			this.EventProxy.IsInteractionDisabled = this._owner.Model.IsSurfaceInteractionDisabled;
			// An immediate resize records the container's current dimensions and viewport without
			// waiting for its first SizeChanged event.
			this.NotifyContainerResized();
		}

		private void container_SizeChanged(double width, double height)
		{
			
			this.NotifyContainerResized();
		}

		private void container_Invalidated(IRenderer renderContext)
		{
		}

		internal void OnIsSurfaceInteractionDisabledChanged(bool newValue)
		{
			// Changes made before a container exists are ignored here. The model's value is picked
			// up when the proxy is created in OnContainerProvided.
			if (this.EventProxy == null)
				return;

			this.EventProxy.IsInteractionDisabled = newValue;
		}

		[ClientName("fetchContainer")]
		internal object GetContainer()
		{
			return this.Container;
		}
		
		internal ComponentContainer Container
		{
			get { return _container; }
		}

		internal void ExportViewData(Portable.Charts.VisualData.PieChartVisualData visualData)
		{
			// These are the stored dimensions, so both are zero until the first resize
			// notification.
			visualData.Width = this._containerWidth;
			visualData.Height = this._containerHeight;
		}

		internal void HideTooltip(PieSliceDataContext context)
		{
		}

		internal void UpdateTooltipValue(object p)
		{
		}

		internal void UpdateTooltipPosition(Infragistics.Portable.Point pos_, PieSliceDataContext context_)
		{
		}

		#region IStyleRenderingService Members

		public CreateCustomRenderingContainerHandler CreateCustomRenderingContainer
		{
			get;
			set;
		}

		public CreateCustomRenderingContainerHandler CreateLegendBadgeContainer
		{
			get;
			set;
		}

		#endregion //IStyleRenderingService Members

		public Brush GetStyleBackground(Style style_)
		{
			return null;
		}

		public Brush GetStyleOutline(Style style_)
		{
			return null;
		}
	}

	#endregion // PieChartViewManager
}
