/*
 * Exposes the chart's per-chart-type appearance objects, axis grid, tooltips and background and
 * crosshair settings as designer-visible properties of the web chart control, along with the
 * IChartComponent members that route changes back into the chart core. Most chart-type properties
 * read and write one slot of the shared chartTypeAppearance array, indexed by the ChartType enum
 * value. Their setters turn null into a fresh default appearance, bind the stored object to this
 * control with SetComponent, and then invalidate at layer level. Each property has a
 * ShouldSerialize/Reset pair that the designer uses to decide whether to persist it and how to
 * restore it. Invalidate is the shared path into chartCore's dirty flag, and it is ignored while
 * _ChartInitilizing is set.
 */
using System;
using Infragistics.Shared;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Util.Serialization;
namespace Infragistics.WebUI.UltraWebChart
{
	public partial class UltraChart :
		DataBoundControl,
		IChartComponent,
		IPostBackEventHandler,
        IProvideDesignTimeHtml,
		IGetClientSideEvents,
		ISupportPresetSerialization,
        IUltraLicensedComponent
	{
        [
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("SplineAreaChartAppearance"),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public Infragistics.UltraChart.Resources.Appearance.SplineAreaChartAppearance SplineAreaChart
		{
			get
			{
				// The cast relies on the slot for this ChartType index holding a
				// SplineAreaChartAppearance; the setter below stores only that type there.
				return (SplineAreaChartAppearance)chartTypeAppearance[(int)ChartType.SplineAreaChart];
			}
			set
			{
				// Null is replaced by a new default appearance, so this setter never leaves the
				// slot null; Reset depends on this to restore defaults.
				if (null == value)
					value = new SplineAreaChartAppearance(this);
				chartTypeAppearance[(int)ChartType.SplineAreaChart] = value;
				// SetComponent runs on the stored object after assignment, so an appearance built
				// without this control as its owner is still tied to this chart before
				// invalidation.
				chartTypeAppearance[(int)ChartType.SplineAreaChart].SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache); 
			}
		}

		/// <summary>
		/// Persistence is delegated to the appearance itself: the designer writes the property only
		/// when the appearance's own ShouldSerialize returns true.
		/// </summary>
		protected bool ShouldSerializeSplineAreaChart()
		{
			return SplineAreaChart.ShouldSerialize();
		}

		/// <summary>
		/// Assigning null goes through the setter, which installs a new default appearance, binds
		/// it and invalidates the layer cache in one step.
		/// </summary>
		public void ResetSplineAreaChart()
		{
			SplineAreaChart = null;
		}
        
		[LocalizedCategory("Web_SR_1"),
		LocalizedDescription("SR_2003"),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public Infragistics.UltraChart.Resources.Appearance.RadarChartAppearance RadarChart
		{
			get
			{
				// Same slot-and-cast pattern as SplineAreaChart, using the RadarChart index.
				return (RadarChartAppearance)chartTypeAppearance[(int)ChartType.RadarChart];
			}
			set
			{
				if (null == value)
					value = new RadarChartAppearance(this);
				chartTypeAppearance[(int)ChartType.RadarChart] = value;
				chartTypeAppearance[(int)ChartType.RadarChart].SetComponent(this);
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeRadarChart()
		{
			return RadarChart.ShouldSerialize();
		}

		public void ResetRadarChart()
		{
			RadarChart = null;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_18"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public PieChartAppearance PieChart3D
		{
			get
			{
				// The 3D pie appearance lives in the slot indexed by ChartType.PieChart, so this
				// property and any code reading that slot share one object.
				return (PieChartAppearance)chartTypeAppearance[ (int)ChartType.PieChart ];
			}
			set
			{
				if (null == value)
					value = new PieChartAppearance( this );
				chartTypeAppearance[ (int)ChartType.PieChart ] = value;
				chartTypeAppearance[ (int)ChartType.PieChart ].SetComponent( this );
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializePieChart3D()
		{
			return PieChart3D.ShouldSerialize();
		}

		public void ResetPieChart3D()
		{
			PieChart3D = null;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_19_0"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public BarChartAppearance BarChart
		{
			get
			{
				// The bar chart's appearance comes from the BarChart slot; BarChart3D below uses
				// its own separate slot and object.
				return (BarChartAppearance)chartTypeAppearance[(int)ChartType.BarChart];
			}
			set
			{
				if (null == value)
					value = new BarChartAppearance(this);
				chartTypeAppearance[(int)ChartType.BarChart] = value;
				chartTypeAppearance[(int)ChartType.BarChart].SetComponent(this);
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeBarChart()
		{
			return BarChart.ShouldSerialize();
		}

		public void ResetBarChart()
		{
			BarChart = null;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_20"),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public BarChart3DAppearance BarChart3D
		{
			get
			{
				return (BarChart3DAppearance)chartTypeAppearance[ (int)ChartType.BarChart3D ];
			}
			set
			{
				if (null == value)
					value = new BarChart3DAppearance( this );
				chartTypeAppearance[ (int)ChartType.BarChart3D ] = value;
				chartTypeAppearance[ (int)ChartType.BarChart3D ].SetComponent( this );
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeBarChart3D()
		{
			return BarChart3D.ShouldSerialize();
		}

		public void ResetBarChart3D()
		{
			BarChart3D = null;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_21"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public ColumnChartAppearance ColumnChart
		{
			get
			{
				// Column chart appearance for the ColumnChart slot; null assignment and Reset
				// behave as in the sibling properties.
				return (ColumnChartAppearance)chartTypeAppearance[ (int)ChartType.ColumnChart ];
			}
			set
			{
				if (null == value)
					value = new ColumnChartAppearance( this );
				chartTypeAppearance[ (int)ChartType.ColumnChart ] = value;
				chartTypeAppearance[ (int)ChartType.ColumnChart ].SetComponent( this );
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeColumnChart()
		{
			return ColumnChart.ShouldSerialize();
		}

		public void ResetColumnChart()
		{
			ColumnChart = null;
		}

        [
            LocalizedCategory("Web_SR_1"),
            LocalizedDescription("Web_SR_1040"),
            PersistenceMode(PersistenceMode.InnerProperty),
            TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public GanttChartAppearance GanttChart
        {
            // Read-only: the designer can edit the object's contents but cannot replace the object
            // through this property.
            get
            {
                return (GanttChartAppearance)chartTypeAppearance[(int)ChartType.GanttChart];
            }
        }

        protected bool ShouldSerializeGanttChart()
        {
            return this.GanttChart.ShouldSerialize();
        }

        /// <summary>
        /// With no setter to go through, Reset writes the array slot directly. SetComponent and
        /// Invalidate are not called here, so the new appearance reaches this control only through
        /// its constructor argument.
        /// </summary>
        public void ResetGanttChart()
        {
            chartTypeAppearance[(int)ChartType.GanttChart] = new GanttChartAppearance(this);
        }

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_22"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public ColumnChart3DAppearance ColumnChart3D
		{
			get
			{
				// ColumnChart3D reads its own slot, separate from the 2D ColumnChart appearance.
				return (ColumnChart3DAppearance)chartTypeAppearance[ (int)ChartType.ColumnChart3D ];
			}
			set
			{
				if (null == value)
					value = new ColumnChart3DAppearance( this );
				chartTypeAppearance[ (int)ChartType.ColumnChart3D ] = value;
				chartTypeAppearance[ (int)ChartType.ColumnChart3D ].SetComponent( this );
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeColumnChart3D()
		{
			return ColumnChart3D.ShouldSerialize();
		}

		public void ResetColumnChart3D()
		{
			ColumnChart3D = null;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_23"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public AreaChartAppearance AreaChart
		{
			get
			{
				// Area chart appearance; a null assignment yields a default AreaChartAppearance
				// owned by this control.
				return (AreaChartAppearance)chartTypeAppearance[ (int)ChartType.AreaChart ];
			}
			set
			{
				if (null == value)
					value = new AreaChartAppearance(this);
				chartTypeAppearance[ (int)ChartType.AreaChart ] = value;
				chartTypeAppearance[ (int)ChartType.AreaChart ].SetComponent( this );
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeAreaChart()
		{
			return AreaChart.ShouldSerialize();
		}

		public void ResetAreaChart()
		{
			AreaChart = null;
		}

		/// <summary>
		/// The axis grid uses a custom type converter, a grid editor and Visible serialization,
		/// unlike the Content-serialized chart-type appearances around it.
		/// </summary>
		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_24"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(ChartTypeAppearance.ChartTypeAppearanceConverter)),
			Editor( "Infragistics.UltraChart.Resources.Editor.GridEditor, Fensarix.WebUI.UltraChart.v11.1.Design, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
				"System.Drawing.Design.UITypeEditor, System.Drawing" ),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public ChartGridAppearance Axis
		{
			get
			{
				// Axis is backed by the gridAppearance field, not by a chartTypeAppearance slot.
				return gridAppearance;
			}
			set
			{
				// Null handling matches the chart-type setters: a new ChartGridAppearance is
				// created, bound with SetComponent, and the layer cache is invalidated.
				if (null == value)
					value = new ChartGridAppearance(this);
				gridAppearance = value;
				gridAppearance.SetComponent(this);
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeAxis()
		{
			return gridAppearance.ShouldSerialize();
		}

		public void ResetAxis()
		{
		    // Reset restores the existing grid object in place through its own Reset method
		    // instead of assigning null. Anything holding the Axis object keeps pointing at the
		    // same instance, and no Invalidate call is made here.
		    Axis.Reset();
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_25"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public HeatMapChartAppearance HeatMapChart
		{
			get
			{
				// Heat map appearance, stored and replaced like the other chart-type slots.
				return (HeatMapChartAppearance)chartTypeAppearance[ (int)ChartType.HeatMapChart ];
			}
			set
			{
				if (null == value)
					value = new HeatMapChartAppearance(this);
				chartTypeAppearance[ (int)ChartType.HeatMapChart ] = value;
				chartTypeAppearance[ (int)ChartType.HeatMapChart ].SetComponent( this );
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeHeatMapChart()
		{
			return HeatMapChart.ShouldSerialize();
		}

		public void ResetHeatMapChart()
		{
			HeatMapChart = null;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_26"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public BubbleChartAppearance BubbleChart
		{
			get
			{
				// Bubble chart appearance; Reset goes through the setter with null.
				return (BubbleChartAppearance)chartTypeAppearance[ (int)ChartType.BubbleChart ];
			}
			set
			{
				if (null == value)
					value = new BubbleChartAppearance(this);
				chartTypeAppearance[ (int)ChartType.BubbleChart ] = value;
				chartTypeAppearance[ (int)ChartType.BubbleChart ].SetComponent( this );
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeBubbleChart()
		{
			return BubbleChart.ShouldSerialize();
		}

		public void ResetBubbleChart()
		{
			BubbleChart = null;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Win_SR_6")
		]
		public override System.Drawing.Color BackColor
		{
			get
			{
				// The background colour is kept on borderLayer, not on the control's own style, so
				// the layer is the single store for this override.
				return borderLayer.GetBackgroundColor();
			}
			set 
			{
				borderLayer.SetBackgroundColor(value);
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeBackColor()
		{	  
			// The colour is persisted only when it differs from
			// DefaultConstants.D_TitleLayerBackgroundColor, the same value ResetBackColor assigns.
			return (System.Drawing.Color) BackColor != DefaultConstants.D_TitleLayerBackgroundColor;
		}

		public void ResetBackColor()
		{	  
			// Assigning through the property, rather than the layer, also triggers the layer-level
			// invalidation.
			BackColor = DefaultConstants.D_TitleLayerBackgroundColor;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("SR_45")
		]
		public System.Drawing.Color CrossHairColor 
		{
			get
			{
				return this.crosshairColor;
			}
			set 
			{
				// This setter only stores the field. It neither invalidates the chart nor marks
				// chartCore dirty.
				this.crosshairColor = value;
			}
		}
		protected bool ShouldSerializeCrossHairColor()
		{
			// Color.Equals compares name and known-colour state as well as ARGB. For example,
			// Color.FromArgb(255, 0, 0, 255) has Blue's channels but is not Equal to Color.Blue,
			// so it would still be serialized.
			return !crosshairColor.Equals(System.Drawing.Color.Blue);
		}

		public void ResetCrossHairColor()
		{
			crosshairColor = System.Drawing.Color.Blue;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_46")
		]
		public bool EnableCrossHair 
		{
			get 
			{
				return this.crosshair;
			}
			set 
			{
				this.crosshair = value;
			}
		}
		protected bool ShouldSerializeEnableCrossHair()
		{
			// Written only when true; false is the value ResetEnableCrossHair restores, so it is
			// never persisted.
			return this.crosshair;
		}

		public void ResetEnableCrossHair()
		{
			this.crosshair = false;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_28"),
			DefaultValue(""),
			Editor( "System.Windows.Forms.Design.FileNameEditor, System.Design", typeof (System.Drawing.Design.UITypeEditor))
		]
		public string BackgroundImageFileName
		{
			get
			{
				return this.backgroundImageFilename;
			}
			set
			{
				// Null, empty or whitespace-only input takes the else branch. Other input is
				// trimmed before it is stored and before it is used as the bitmap path.
				if ( value != null && value.Trim().Length > 0 )
				{
					// The trimmed name is stored before the load is attempted. If the Bitmap
					// constructor throws, the field keeps the new name, the layer keeps its
					// previous image, and the Invalidate call below is not reached.
					backgroundImageFilename = value.Trim();
					try
					{
						System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap( backgroundImageFilename );
						borderLayer.SetBackgroundImage( bitmap );
					}
					catch( System.ArgumentException ex )
					{
						// Only an ArgumentException whose TargetSite is declared on Bitmap, as
						// when the image file cannot be loaded, becomes an
						// InvalidOperationException with the localized message. Other
						// ArgumentExceptions are rethrown.
						if ( ex.TargetSite != null && ex.TargetSite.DeclaringType == typeof( System.Drawing.Bitmap ) )
							throw new System.InvalidOperationException( SR.GetString("Web_SR_148") );
						throw ex;										
					}
				}
				else
				{
					// Clearing stores the empty string, which matches the DefaultValue("")
					// attribute, and removes the image from the border layer.
					backgroundImageFilename = "";
					borderLayer.SetBackgroundImage( null );
				}
					
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeBackgroundImageFileName()
		{
			// True for any non-null value, including the empty string the setter stores when
			// clearing.
			return !(this.backgroundImageFilename == null);
		}

		public void ResetBackgroundImageFileName()
		{
			// Reset stores null directly, bypassing the setter. The border layer's image is left
			// as it is and no invalidation happens.
			this.backgroundImageFilename = null;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_29")
		]
		public Infragistics.UltraChart.Shared.Styles.ImageFitStyle BackgroundImageStyle
		{
			get
			{
				// The fit style is stored on borderLayer, and StretchedFit is treated as its
				// default.
				return this.borderLayer.BackgroundImageStyle;
			}
			set
			{
				borderLayer.BackgroundImageStyle = value;
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeBackgroundImageStyle()
		{
			return this.borderLayer.BackgroundImageStyle != ImageFitStyle.StretchedFit;
		}

		public void ResetBackgroundImageStyle()
		{
			// Reset writes the layer directly rather than going through the property, so it calls
			// Invalidate itself to get the same redraw as the setter.
			this.borderLayer.BackgroundImageStyle = ImageFitStyle.StretchedFit;
			((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_30"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public Infragistics.UltraChart.Resources.Appearance.WebTooltipAppearance Tooltips
		{
			get
			{
				// Tooltips are backed by the tooltipAppearance field rather than the chart-type
				// array, but null handling, binding and invalidation follow the same pattern.
				return tooltipAppearance;
			}
			set
			{
				if (null == value)
					value = new WebTooltipAppearance(this);
				tooltipAppearance = value;
				tooltipAppearance.SetComponent(this);
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeTooltips()
		{
			return tooltipAppearance.ShouldSerialize(); 
		}

		public void ResetTooltips()
		{
			Tooltips = null;
		}

		[
			LocalizedCategory("Web_SR_1"),
			LocalizedDescription("Web_SR_31"),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public CandleChartAppearance CandleChart
		{
			get
			{
				// Candle chart appearance; Reset assigns null, so the setter rebuilds the default.
				return (CandleChartAppearance)chartTypeAppearance[ (int)ChartType.CandleChart ];
			}
			set
			{
				if (null == value)
					value = new CandleChartAppearance( this );
				chartTypeAppearance[ (int)ChartType.CandleChart ] = value;
				chartTypeAppearance[ (int)ChartType.CandleChart ].SetComponent(this);
				((IChartComponent)this).Invalidate( CacheLevel.LayerLevelCache );
			}
		}
		protected bool ShouldSerializeCandleChart()
		{
			return CandleChart.ShouldSerialize(); 
		}

		public void ResetCandleChart()
		{
			CandleChart = null;
		}

		void IChartComponent.ResetDemoData()
		{
			// Demo-data reset is passed straight to chartCore; this control keeps no demo state of
			// its own.
			chartCore.ResetDemoData();
		}

		object IChartComponent.GetProperty( string propName )
		{
			// The property name and this control are handed to dvs.DigAndGetProperty, and its
			// result is returned unchanged.
			return dvs.DigAndGetProperty(propName, this);
		}

		object IChartComponent.SetProperty( string propName, object newValue )
		{
			// The write counterpart: dvs.DigAndSetProperty receives the name, this control and the
			// new value, and its return value is passed back to the caller.
			return dvs.DigAndSetProperty(propName, this, newValue);
		}

		/// <summary>
		/// Appearance changes cause nothing here. Redrawing is driven by the Invalidate calls the
		/// property setters make.
		/// </summary>
		void IChartComponent.OnAppearanceChanged()
		{
		}
	
		void IChartComponent.Invalidate( Infragistics.UltraChart.Shared.Styles.CacheLevel cacheLevel )
		{	
			// While _ChartInitilizing is set, the call returns before cacheLevel or Dirty is
			// touched, so property assignments made during initialization leave the core's state
			// unchanged.
			if( _ChartInitilizing )	return;
			// The requested level is recorded even for the image and adornment levels, and each
			// call overwrites it. A LayerLevelCache call followed by an ImageLevelCache call
			// leaves cacheLevel at ImageLevelCache, while Dirty stays true from the first call.
			this.cacheLevel = cacheLevel;
			switch ( cacheLevel )
			{
				// Image-level and adornment-level invalidation only record the level and do not
				// mark the core dirty.
				case CacheLevel.ImageLevelCache:
				case CacheLevel.AdornmentLayerCache:  					
					break;
				// Every other level, including the LayerLevelCache that all setters in this part
				// pass, sets chartCore.Dirty.
				default: 
					chartCore.Dirty = true;  
					break;
			}
		}

		Infragistics.UltraChart.Shared.Styles.ChartType IChartComponent.ChartType
		{
			get
			{
				// The interface's chart type comes from getChartType(), so the appearance objects
				// and this control report the same value.
				return getChartType();
			}
		} 
	}//end class
}//end namespace
