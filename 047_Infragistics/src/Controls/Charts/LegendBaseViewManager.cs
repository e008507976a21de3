/*
 * Builds and tracks the visual rows of a chart legend. The constructor installs a default factory
 * for rendering containers. OnContainerProvided must then run before any item work, because it
 * creates Container through the CreateLegendContainer handler and hooks the host's size events.
 * Each legend item becomes a CustomContent taken from the series or pie chart named in its
 * DataContext, and is optionally measured and rendered through the item's content template. Items
 * records these visuals so they can later be removed or matched against a context. GetScaleContext
 * adds a drawing surface for scale shapes, and HandleSizeChanged keeps that surface sized to the
 * host.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Runtime;
using Infragistics.Win.DataVisualization;

namespace Infragistics.Controls.Charts
{
	internal class LegendBaseViewManager
	{
		#region Members

		#region Private Members
		[WeakAttribute]
		private LegendBaseView _owner;
		/// <summary>
		/// Holds the surface most recently created by GetScaleContext. It stays null until that
		/// call, which is why HandleSizeChanged checks it.
		/// </summary>
		private CustomRenderingContainer _renderContainer;
		#endregion //Private Members

		#endregion //Members

		#region Constructor

		public LegendBaseViewManager(LegendBaseView owner)
		{
			this._owner = owner;
			Items = new Dictionary<object, CustomContent>();

			this.OnCreateViewManager();
		}

		#endregion //Constructor

		#region Methods

		#region Public Methods

		public void OnContainerProvided(object container)
		{
			// CreateLegendContainer must be assigned before this runs, since it is invoked without
			// a null check. Each call builds a new Container, and Items is not cleared here.
			this.Container = this.CreateLegendContainer();

			// Unhooking the previous host first means only the current host's size changes reach
			// HandleSizeChanged, and a repeated call with the same host does not subscribe twice.
			if (this.ComponentContainer != null)
				this.ComponentContainer.SizeChanged -= new ContainerSizeChangedEventHandler(HandleSizeChanged);
			this.ComponentContainer = container as ComponentContainer;
			if (this.ComponentContainer != null)
				this.ComponentContainer.SizeChanged += new ContainerSizeChangedEventHandler(HandleSizeChanged);
		}

		#endregion //Public Methods

		#region Private Methods

		protected ComponentContainer ComponentContainer { get; set; }

		protected virtual CustomContent GetRow(Series s, DataContext context)
		{
			// A discrete legend asks the series for a separate item per data context. Otherwise
			// one content is created lazily, cached on the series, and reused for every context.
			if (_owner.IsDiscrete)
				return s.GetDiscreteLegendItem(context);
			if (s.CurrentLegendItemContent == null)
				s.CurrentLegendItemContent = s.CreateLegendItemContent();

			return s.CurrentLegendItemContent;
		}

		/// <summary>
		/// Makes the same discrete-or-cached choice as GetRow, for pie charts. GetVisual uses it
		/// when the context's Series is not a Series.
		/// </summary>
		protected virtual CustomContent GetPieRow(PieChartBase s, DataContext context)
		{
			if (_owner.IsDiscrete)
				return s.GetDiscreteLegendItem(context);
			if (s.CurrentLegendItemContent == null)
				s.CurrentLegendItemContent = s.CreateLegendItemContent();

			return s.CurrentLegendItemContent;
		}


		#endregion //Private Methods

		#endregion //Methods	
    
		#region Properties

		#region Public Properties

		public CreateCustomRenderingContainerHandler CreateCustomRenderingContainer { get; set; }

		public CreateCompositeContentHandler CreateLegendContainer { get; set; }



		#endregion //Public Properties

		#region Protected Properties

		protected CompositeCustomContent Container { get; set; }



		#endregion //Protected Properties

		#endregion //Properties
		
		#region Private/Internal Methods

		/// <summary>
		/// Returns null when the item is not a ContentControl or its context names neither a Series
		/// nor a PieChartBase. That null is still passed on to the template and returned.
		/// </summary>
		protected CustomContent GetVisual(object item, CompositeCustomContent container)
		{
			ContentControl cc = item as ContentControl;
			CustomContent visual = null;
			if (cc != null)
			{
				DataContext dataContext = cc.Content as DataContext;
				Control control = dataContext != null ? dataContext.Series : null;
				if (control is Series)
				{
					Series s = (Series)control;
					visual = GetRow(s, dataContext);
				}
				else if (control is PieChartBase)
				{
					PieChartBase s = (PieChartBase)control;
					visual = GetPieRow(s, dataContext);
				}
			
				// Width and Height start as NaN so the template's Measure can fill them in.
				// Whatever Measure leaves becomes the available size for Render, which also runs
				// when no Measure is set. Both passes share the same PassInfo.
				if (dataContext != null && null != cc.ContentTemplate)
				{
					DataTemplatePassInfo pi = new DataTemplatePassInfo();
					pi.Context = visual;
					pi.PassID = "LegendItem";

					DataTemplateMeasureInfo mi = new DataTemplateMeasureInfo();
					mi.PassInfo = pi;
					mi.Width = double.NaN;
					mi.Height = double.NaN;
					mi.Data = dataContext;
					mi.Context = visual;

					DataTemplateRenderInfo ri = new DataTemplateRenderInfo();
					ri.PassInfo = pi;

					if (null != cc.ContentTemplate.Measure)
						cc.ContentTemplate.Measure(mi);

					ri.Context = visual;

					ri.AvailableWidth = mi.Width;
					ri.AvailableHeight = mi.Height;
					ri.Data = dataContext;
					ri.XPosition = 0;
					ri.YPosition = 0;

					cc.ContentTemplate.Render(ri);
				}
			}
			return visual;
		}

		#region Items
		protected Dictionary<object, CustomContent> Items { get; set; }

		/// <summary>
		/// Items.Add throws on a duplicate or null key before anything is inserted, so a failed add
		/// leaves Container unchanged.
		/// </summary>
		internal void AddItemVisual(object item, int index)
		{
			CustomContent cu = this.GetVisual(item, this.Container);
			
			Items.Add(item, cu);

			Container.InsertChildContentAtIndex(cu, index);
		}

		internal void RefreshLegendItem(int index)
		{
		}

		/// <summary>
		/// Items that were never added are ignored.
		/// </summary>
		internal void RemoveItemVisual(object item)
		{
			CustomContent cu;
			if (Items.TryGetValue(item, out cu))
			{
				Container.RemoveChildContent(cu);
				Items.Remove(item);
			}
		}
		#endregion //Items

		/// <summary>
		/// Scans every key linearly and matches on label, series and brush, all compared with ==.
		/// The dataContext argument must not be null once a candidate context is found.
		/// </summary>
		internal bool ContainsContext(DataContext dataContext)
		{
			foreach (object o in Items.Keys)
			{
				ContentControl cc = o as ContentControl;
				if (cc != null && cc.Content != null)
				{
					DataContext dc = cc.Content as DataContext;
					if (dc != null &&
						dc.ItemLabel == dataContext.ItemLabel &&
						dc.Series == dataContext.Series &&
						dc.ItemBrush == dataContext.ItemBrush)
						return true;
				}
			}
			return false;
		}
		#endregion //Private/Internal Methods	
      
		#region CustomRenderingContainer Methods

		/// <summary>
		/// The new surface goes in at index 0, ahead of the legend items. Each call adds another
		/// surface, and only the latest one is kept for resizing.
		/// </summary>
		internal RenderingContext GetScaleContext(object container)
		{
			CreateCustomRenderingContainerHandler h = this.CreateCustomRenderingContainer;
			CustomRenderingContainer c = h();
			Size size = this.GetScaleContainerSize();
			this.Container.InsertChildContentAtIndex(c, 0);
			// Casting to int truncates, so a width of 85.7 becomes 85.
			c.SetSize((int)size.Width, (int)size.Height);

			_renderContainer = c;

			return c.GetRenderingContext();
		}

		internal Size GetScaleContainerSize()
		{
			if (null == this.ComponentContainer)
				return new Size(0, 0);
			double width = this.ComponentContainer.Width; 
			double height = this.ComponentContainer.Height;
			// Leaves 15 units below the scale but never returns less than 10. For example, a
			// height of 100 gives 85, and a height of 20 gives max(10, 5) = 10. With no host the
			// size is 0 by 0.
			return new Size(width, Math.Max(10, height - 15));
		}

		internal void RenderGradientShape(RenderingContext scaleContext, Polygon p, GradientData CurrGradient, Rect rect)
		{
			p.CanvasLeft = rect.X;
			p.CanvasTop = rect.Y;
			p.Width = rect.Width;
			p.Height = rect.Height;
			LinearGradientBrush lgb = new LinearGradientBrush();
			lgb.GradientStops = new GradientStop[CurrGradient.GradientStops.Count];
			// Copies the stops in their original order, taking each color from the stop's brush.
			for (int i = 0; i < CurrGradient.GradientStops.Count; i++)
			{
				GradientStopData gsd = CurrGradient.GradientStops[i];
				GradientStop gs = new GradientStop() { Color = gsd.Brush.Color, Offset = gsd.Offset };
				lgb.GradientStops[i] = gs;
			}
			p.Fill = lgb;

			scaleContext.RenderPolygon(p);
		}

		#endregion //CustomRenderingContainer Methods

		#region Events

		private void HandleSizeChanged(double width, double height)
		{
			// Uses the same height rule as GetScaleContainerSize so the scale surface follows the
			// host. The owner is notified even when no surface exists.
			if (null != _renderContainer)
				_renderContainer.SetSize((int)width, (int)Math.Max(10, height - 15));

			_owner.OnSizeChanged();
		}

		#endregion //Events

		#region Override Methods

		private void OnCreateViewManager()
		{
			// This default factory can be replaced by assigning CreateCustomRenderingContainer
			// after construction.
			this.CreateCustomRenderingContainer = () =>
			{
				CustomRenderingContainer draginContainer = new Infragistics.Win.DataVisualization.RenderingContainer();
				return draginContainer;
			};
		}

		#endregion //Override Methods
	}
}
