using Infragistics.Shared;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Xsl;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Styles;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Data.Processing;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.UltraChart.Resources.Serialization;


namespace Infragistics.WebUI.UltraWebChart
{
	/// <summary>
	/// UltraChart is the primary charting component used to produce graphical representations of data.
	/// It is a DataBoundControl that consists of an appearance and a list of series objects that define
	/// the source of data and its format.
	/// </summary>
	public partial class UltraChart : DataBoundControl, IChartComponent, IPostBackEventHandler, IGetClientSideEvents, IProvideDesignTimeHtml, ISupportPresetSerialization, IUltraLicensedComponent
	{

		/// <summary>
		/// The colour lives on the border appearance object, so this property and Border.Color are
		/// one value. It is hidden from designers and persisted through Border instead.
		/// </summary>
		[
		DefaultValue(typeof(Color),"Black"),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BorderColor 
		{
				get 
				{
					return borderAppearance.Color;
				}
				set
				{
					borderAppearance.Color=value;
				}
		}
		/// <summary>
		/// Overridden.
		/// </summary>
		[
		DefaultValue(typeof(Unit),"1px"),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Unit BorderWidth 
		{
			get 
			{
				return Unit.Pixel(borderAppearance.Thickness);
			}
			set
			{
				// Only the numeric part of the Unit is kept, truncated to an int, so 2.7px is
				// stored as 2. The getter always reports the stored thickness in pixels.
				borderAppearance.Thickness = (int)value.Value;
			}
		}

		/// <summary>
		/// Get property used to access expando object containing standard properties for specifying a border.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_8"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public BorderAppearance Border
		{
			get			{return borderAppearance;}
			set
			{
				borderAppearance = value;
				// SetComponent binds the new object to this chart. A null value fails here with a
				// NullReferenceException, before the cache is invalidated.
				borderAppearance.SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}

		/// <summary>
		/// Resets border property.
		/// </summary>
		public void ResetBorder()
		{
			// Reset builds a fresh object bound through its constructor instead of going through
			// the setter.
			borderAppearance = new BorderAppearance(this);
			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeBorder()
		{
			return borderAppearance.ShouldSerialize();
		}
		/// <summary>
		/// Get property used to access expando object containing standard properties for specifying a legend.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_9"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public LegendAppearance Legend
		{
			get
			{
				return legendAppearance;
			}
			set
			{
				// The comparison has to run before the field is overwritten, or it would always
				// find equal objects. Layers are resized only when a different object is assigned;
				// reassigning the current one just invalidates the layer cache.
				bool bResetRequired = (legendAppearance != value);
				legendAppearance = value;
				// A null value fails here with a NullReferenceException, after the field has
				// already been replaced.
				legendAppearance.SetComponent(this);
				if (bResetRequired)
					ChartCore.ResizeAllLayers();
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}

		/// <summary>
		/// Resets the legend property.
		/// </summary>
		public void ResetLegend()
		{
			// Unlike the setter, reset replaces the object without resizing the layers.
			legendAppearance = new LegendAppearance(this);
			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeLegend()
		{
			return legendAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Allows the color model to be set.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_13"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public ColorAppearance ColorModel
		{
			get
			{
				// Created on first read, so the getter never returns null.
				if (colorAppearance==null)
					colorAppearance = new ColorAppearance(this);
				return colorAppearance;
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeColorModel()
		{
			return colorAppearance.ShouldSerialize();
		}
		/// <summary>
		/// Used to reset the color model property.
		/// </summary>
		public void ResetColorModel()
		{
			colorAppearance = new ColorAppearance(this);
		}
		/// <summary>
		/// Get property used to access expando object containing standard properties for drill-down.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_44"),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public DrillDownAppearance Drill
		{
			get
			{
				return drillAppearance;
			}
		}
		/// <summary>
		/// Gets the overrides collection.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_60"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public OverrideAppearance Override
		{
			get 
			{
				// Created on first read, so the designer and ShouldSerializeOverride never see
				// null.
				if ( _override == null )
					_override = new OverrideAppearance( this );

				return _override;
			}
		}

		/// <summary>
		/// Returns whether the Override collection should be serialized (designer support).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeOverride()
		{
			// Goes through the property, so the lazy getter creates the object before it is asked.
			return Override.ShouldSerialize();
		}

		/// <summary>
		/// Resets the override collection (designer support).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetOverride()
		{
			// Reset clears and re-enables the existing object rather than replacing it, so the
			// same instance stays attached to the chart.
			Override.Overrides.Clear();
			Override.Enabled = true;
		}

		/// <summary>
		/// Gets the effects collection.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_61"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public EffectsAppearance Effects
		{
			get 
			{
				// Created on first read, so the getter never returns null.
				if ( _effects == null )
					_effects = new EffectsAppearance( this );

				return _effects;
			}
		}

		/// <summary>
		/// Returns whether the Effects collection should be serialized (designer support).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEffects()
		{
			return Effects.ShouldSerialize();
		}

		/// <summary>
		/// Resets the Effects collection (designer support).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetEffects()
		{
			// The existing instance is kept; only its collection is emptied and the flag restored.
			Effects.Effects.Clear();
			Effects.Enabled = true;
		}

		/// <summary>
		/// Gets the annotations collection.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_62"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public AnnotationsAppearance Annotations
		{
			get 
			{
				// Created on first read, so the getter never returns null.
				if ( _annotations == null )
					_annotations = new AnnotationsAppearance( this );

				return _annotations;
			}
		}

		/// <summary>
		/// Returns whether the Annotations collection should be serialized (designer support).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAnnotations()
		{
			return Annotations.ShouldSerialize();
		}

		/// <summary>
		/// Resets the Annotations collection (designer support).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAnnotations()
		{
			// The existing instance is kept; only its collection is emptied and visibility
			// restored.
			Annotations.Annotations.Clear();
			Annotations.Visible = true;
		}

		/// <summary>
		/// Get property used to access expando object containing standard properties for data in graph.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_10"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public DataAppearance Data
		{
			get
			{
				return dataAppearance;
			}
			set {
				// Null is replaced by a fresh default, so the field never holds null after
				// assignment; ResetData relies on this.
				if (value==null)
					value = new DataAppearance(this);
				dataAppearance = value;
				dataAppearance.SetComponent(this);
				// Among these setters, only Data also flags the new object as dirty.
				dataAppearance.SetDirty(true);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeData()
		{
			return dataAppearance.ShouldSerialize();
		}
		/// <summary>
		/// Resets the data property.
		/// </summary>
		public void ResetData()
		{
			// Goes through the setter, which turns null into a fresh default and invalidates the
			// cache.
			Data = null;
		}
		/// <summary>
		/// Used to set the text that will be displayed in the center of the chart
		/// if no series are defined.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_11"),
		]
		public string EmptyChartText
		{
			get
			{
				return chartCore.DataBindNotCalledMessage;
			}
			set
			{
				// Null is stored as an empty string, so the getter never returns null from this
				// setter.
				if (value==null)
					value = "";
				chartCore.DataBindNotCalledMessage = value;
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeEmptyChartText()
		{
			// The default is the localized resource string, so text equal to it is not persisted.
			// ResetEmptyChartText restores that same string.
			return (chartCore.DataBindNotCalledMessage != SR.GetString("Web_SR_36"));
		}
		/// <summary>
		/// Resets the EmptyChartText property.
		/// </summary>
		public void ResetEmptyChartText()
		{
			chartCore.DataBindNotCalledMessage = SR.GetString("Web_SR_36");
		}

		/// <summary>
		/// Get property used to access expando object containing standard properties specific to stacked charts.
		/// Note that these properties will have no effect on non-stacked charts.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("StackChart"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public StackAppearance StackChart
		{
			get
			{
				return stackAppearance;
			}
			set {
				// Null is replaced by a fresh default; ResetStackChart relies on this.
				if (value==null)
					value = new StackAppearance(this);
				stackAppearance = value;
				stackAppearance.SetComponent(this);
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStackChart()
		{
			return stackAppearance.ShouldSerialize();
		}
		/// <summary>
		/// Resets the stack chart property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStackChart()
		{
			// Goes through the setter, which turns null into a fresh default and invalidates the
			// cache.
			StackChart = null;
		}
		/// <summary>
		/// Get property used to access expando object for properties which specify title above chart element.
		/// </summary>
		[LocalizedCategory("Web_SR_1")]
		[LocalizedDescription("Web_SR_12")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public TitleAppearance TitleTop 
		{
			get 
			{
				// Slots 0 to 3 of the title table hold the top, left, right and bottom titles;
				// each getter and setter below must use its own slot.
				return titleAppearance[0];
			}
			set 
			{
				if (value == null)
				{
					// A null assignment rebuilds a horizontal top title; ResetTitleTop relies on
					// this.
					value = new TitleAppearance(this, TitleLocation.Top, TextOrientation.Horizontal);
				}

				titleAppearance[0] = value;
				titleAppearance[0].SetComponent(this);
				// The location is forced to Top even when the assigned object was built for
				// another side, so the slot always matches its edge.
				titleAppearance[0].SetTitleLocation(TitleLocation.Top);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeTitleTop()
		{
			// Reads through the property, so it checks whichever object currently fills slot 0.
			return TitleTop.ShouldSerialize();
		}
		/// <summary>
		/// Resets the top title property.
		/// </summary>
		public void ResetTitleTop()
		{
			TitleTop = null;
		}

		/// <summary>
		/// Get property used to access expando object for properties which specify title left of chart element.
		/// </summary>
		[LocalizedCategory("Web_SR_1")]
		[LocalizedDescription("Web_SR_12")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public TitleAppearance TitleLeft 
		{
			get 
			{
				return titleAppearance[1];
			}
			set 
			{
				if (value == null)
				{
					// A null assignment rebuilds the left title with vertical left-facing text;
					// ResetTitleLeft relies on this.
					value = new TitleAppearance(this, TitleLocation.Left, TextOrientation.VerticalLeftFacing);
				}

				titleAppearance[1] = value;
				titleAppearance[1].SetComponent(this);
				// The location is forced to Left whatever the assigned object was built for.
				titleAppearance[1].SetTitleLocation(TitleLocation.Left);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeTitleLeft()
		{
			return TitleLeft.ShouldSerialize();
		}
		/// <summary>
		/// Resets the left title property.
		/// </summary>
		public void ResetTitleLeft()
		{
			TitleLeft = null;
		}
		/// <summary>
		/// Get property used to access expando object for properties which specify title right of chart element.
		/// </summary>
		[LocalizedCategory("Web_SR_1")]
		[LocalizedDescription("Web_SR_12")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public TitleAppearance TitleRight 
		{
			get 
			{
				return titleAppearance[2];
			}
			set 
			{
				if (value == null)
				{
					// A null assignment rebuilds the right title with vertical right-facing text;
					// ResetTitleRight relies on this.
					value = new TitleAppearance(this, TitleLocation.Right, TextOrientation.VerticalRightFacing);
				}

				titleAppearance[2] = value;
				titleAppearance[2].SetComponent(this);
				// The location is forced to Right whatever the assigned object was built for.
				titleAppearance[2].SetTitleLocation(TitleLocation.Right);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeTitleRight()
		{
			return TitleRight.ShouldSerialize();
		}
		/// <summary>
		/// Resets the right title property.
		/// </summary>
		public void ResetTitleRight()
		{
			TitleRight = null;
		}
		/// <summary>
		/// Get property used to access expando object for properties which specify title below chart element.
		/// </summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[LocalizedCategory("Web_SR_1")]
		[LocalizedDescription("Web_SR_12")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public TitleAppearance TitleBottom 
		{
			get 
			{
				return titleAppearance[3];
			}
			set 
			{
				if (value == null)
				{
					// A null assignment rebuilds a horizontal bottom title; ResetTitleBottom
					// relies on this.
					value = new TitleAppearance(this, TitleLocation.Bottom, TextOrientation.Horizontal);
				}

				titleAppearance[3] = value;
				titleAppearance[3].SetComponent(this);
				// The location is forced to Bottom whatever the assigned object was built for.
				titleAppearance[3].SetTitleLocation(TitleLocation.Bottom);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeTitleBottom()
		{
			return TitleBottom.ShouldSerialize();
		}
		/// <summary>
		/// Resets the bottom title property.
		/// </summary>
		public void ResetTitleBottom()
		{
			TitleBottom = null;
		}


		/// <summary>
		/// Get property used to access expando object which controls many charting options unique to the line charts.
		/// Note that these settings have no effect on other charts, only line charts.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_14"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public LineChartAppearance LineChart
		{
			get
			{
				// Slot 3 of the chart-type table holds the line settings. The cast throws
				// InvalidCastException if the slot holds another appearance type.
				return (LineChartAppearance)chartTypeAppearance[3];
			}
			set 
			{
				// Null rebuilds the default line settings, which is how ResetLineChart works.
				if (value==null)
					value = new LineChartAppearance(this);
				chartTypeAppearance[3] = value;
				chartTypeAppearance[3].SetComponent(this);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeLineChart()
		{
			return LineChart.ShouldSerialize();
		}
		/// <summary>
		/// Resets the LineChart property.
		/// </summary>
		public void ResetLineChart()
		{
			LineChart = null;
		}
		/// <summary>
		/// Get property used to access expando object which controls many charting options unique to the scatter charts.
		/// Note that these settings have no effect on other charts, only scatter charts.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_15"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public ScatterChartAppearance ScatterChart
		{
			get
			{
				// Slot 6 holds the scatter settings; the cast throws if the slot holds another
				// type.
				return (ScatterChartAppearance)chartTypeAppearance[6];
			}
			set 
			{
				// Null rebuilds the default scatter settings; ResetScatterChart relies on this.
				if (value==null)
					value = new ScatterChartAppearance(this);
				chartTypeAppearance[6] = value;
				chartTypeAppearance[6].SetComponent(this);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeScatterChart()
		{
			return ScatterChart.ShouldSerialize();
		}
		/// <summary>
		/// Resets the ScatterChart property.
		/// </summary>
		public void ResetScatterChart()
		{
			ScatterChart = null;
		}
		/// <summary>
		/// Get property used to access expando object which controls many charting options unique to the pie charts.
		/// Note that these settings have no effect on other charts, only pie charts.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_16"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public PieChartAppearance PieChart
		{
			get
			{
				// Slot 4 holds the pie settings; the cast throws if the slot holds another type.
				return (PieChartAppearance)chartTypeAppearance[4];
			}
			set 
			{
				// Null rebuilds the default pie settings; ResetPieChart relies on this.
				if (value==null)
					value = new PieChartAppearance(this);
				chartTypeAppearance[4] = value;
				chartTypeAppearance[4].SetComponent(this);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializePieChart()
		{
			return PieChart.ShouldSerialize();
		}
		/// <summary>
		/// Resets the PieChart property.
		/// </summary>
		public void ResetPieChart()
		{
			PieChart = null;
		}
		/// <summary>
		/// Get property used to access expando object which controls many charting options unique to the heatmap chart.
		/// Note that these settings have no effect on other charts, only the heatmap chart.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Web_SR_17"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public HeatMapChartAppearance HeatMapChart3D
		{
			get
			{
				// Slot 7 holds the heat-map settings; the cast throws if the slot holds another
				// type.
				return (HeatMapChartAppearance)chartTypeAppearance[7];
			}
			set 
			{
				// Null rebuilds the default heat-map settings; ResetHeatMapChart3D relies on this.
				if (value==null)
					value = new HeatMapChartAppearance(this);
				chartTypeAppearance[7] = value;
				chartTypeAppearance[7].SetComponent(this);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeHeatMapChart3D()
		{
			return HeatMapChart3D.ShouldSerialize();
		}
		/// <summary>
		/// Resets the HeatMapChart3D property.
		/// </summary>
		public void ResetHeatMapChart3D()
		{
			HeatMapChart3D = null;
		}
		
		/// <summary>
		/// Get property used to access expando object which controls many charting options unique to the doughnut charts.
		/// Note that these settings have no effect on other charts, only doughnut charts.
		/// </summary>
		[
		LocalizedCategory("Web_SR_1"),
		LocalizedDescription("Win_SR_20"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public DoughnutChartAppearance DoughnutChart
		{
			get
			{
				// Slot 20 holds the doughnut settings, shared with DoughnutChart3D.
				return (DoughnutChartAppearance)chartTypeAppearance[20];
			}
			set 
			{
				// Null rebuilds the default doughnut settings; ResetDoughnutChart relies on this.
				if (value==null)
					value = new DoughnutChartAppearance(this);
				chartTypeAppearance[20] = value;
				chartTypeAppearance[20].SetComponent(this);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
		/// <summary>
		/// Used for serialization purposes.
		/// </summary>
		protected bool ShouldSerializeDoughnutChart()
		{
			return DoughnutChart.ShouldSerialize();
		}
		/// <summary>
		/// Resets the DoughnutChart property.
		/// </summary>
		public void ResetDoughnutChart()
		{
			DoughnutChart = null;
		}

		/// <summary>
		/// Get property used to access expando object which controls many charting options unique to the doughnut charts.
		/// Note that these settings have no effect on other charts, only doughnut charts.
		/// </summary>
		[
		LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Web_SR_Doughnut3D"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
		public DoughnutChartAppearance DoughnutChart3D
		{
			get
			{
				// DoughnutChart3D reads and writes the same slot 20 as DoughnutChart, so both
				// properties always expose one shared object. Assigning either one replaces the
				// settings seen through the other.
				return (DoughnutChartAppearance)chartTypeAppearance[20];
			}
			set 
			{
				if (value==null)
					value = new DoughnutChartAppearance(this);
				chartTypeAppearance[20] = value;
				chartTypeAppearance[20].SetComponent(this);
				((IChartComponent) this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}
        /// <summary>
        /// Get property used to access expando object which controls many charting options unique to the Spline charts.
        /// Note that these settings have no effect on other charts, only spline charts.
        /// </summary>
        [
        LocalizedCategory("Web_SR_1"),
        LocalizedDescription("SplineChartAppearance"),
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TypeConverter(typeof(ExpandableObjectConverter))
        ]
        public SplineChartAppearance SplineChart
        {
            get
            {
                // Slot 21 holds the spline settings; the cast throws if the slot holds another
                // type.
                return (SplineChartAppearance)chartTypeAppearance[21];
            }
            set
            {
                // Null rebuilds the default spline settings; ResetSplineChart relies on this.
                if (value == null)
                    value = new SplineChartAppearance(this);
                chartTypeAppearance[21] = value;
                chartTypeAppearance[21].SetComponent(this);
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }
        /// <summary>
        /// Used for serialization purposes.
        /// </summary>
        protected bool ShouldSerializeSplineChart()
        {
            return SplineChart.ShouldSerialize();
        }
        /// <summary>
        /// Resets the SplineChart property.
        /// </summary>
        public void ResetSplineChart()
        {
            SplineChart = null;
        }
	}	
}
