using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Layout.Core;
using Infragistics.WebUI.UltraWebChart.Persistence;
using WebControlPair = System.Collections.Generic.KeyValuePair<System.Web.UI.WebControls.WebControl, System.Web.UI.WebControls.WebControl>;
using Infragistics.UltraChart.Render;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using InfragisticsWebUI.ChartLayout;
using Infragistics.UltraChart.Shared.Serialization;

using Infragistics.UltraChart.Mapping;
using Infragistics.WebUI.Shared.Serialization;

namespace Infragistics.WebUI.UltraWebChart
{	
	public partial class UltraChart : System.Web.UI.WebControls.DataBoundControl, IChartComponent, System.Web.UI.IPostBackEventHandler, Infragistics.WebUI.Design.IGetClientSideEvents, Infragistics.WebUI.Design.IProvideDesignTimeHtml, Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization, Infragistics.Shared.IUltraLicensedComponent
	{
	#region Add. Members
	/// <summary>
	/// This event fires whenever a chart setting chart in the UI has been modified.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public event System.EventHandler Updated
	{
		// The backing delegate bu holds all handlers, and OnUpdated invokes it.
		add { this.bu += value; }
		remove { this.bu -= value; }
	}

	/// <summary>
	/// The explicit interface member lets chart internals raise Updated while the protected method
	/// stays hidden from page code.
	/// </summary>
	void IChartComponent.OnUpdated( )
	{
		this.OnUpdated( );
	}

	/// <summary>
	/// The OnUpdated method is invoked internally to notify listeners of this object that a chart setting has been modified.
	/// </summary>
	protected void OnUpdated( )
	{
		// With no subscribers this does nothing. The sender is always this control, and the args
		// carry no data.
		if ( this.bu != null )
			this.bu( this, new System.EventArgs( ) );
	}
	#endregion // Add. Members



	/// <summary>
	/// This returns the Version property for this instance of this component.  It should not be changed.
	/// </summary>
	[Browsable( false ),
	PersistenceMode( PersistenceMode.Attribute ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
	EditorBrowsable( EditorBrowsableState.Never )]
	public string Version
	{
		get
		{
			// ShouldSerializeVersion always returns true, so this value is written to the markup
			// even when it matches the default.
			return this._version;
		}
		set
		{
			_version = value;
		}
	}

	/// <summary>
	/// This returns a value specifying whether the Version property should be serialized at design time.
	/// </summary>
	/// <returns>Returns true if the value should be serialized at design time; otherwise, false.</returns>
	[ EditorBrowsable( EditorBrowsableState.Never ) ]
	protected bool ShouldSerializeVersion( )
	{
		// Always serialize version to account for file version changes resulting from 
		// control/schema changes.
		return true;
	}


	#region Section508Compliant

	/// <summary>
	/// Section508: Returns or sets a value indicating whether a chart control should be rendered as a series of image maps. 
	/// </summary>
	[ LocalizedCategory("Web_SR_1"),
	LocalizedDescription("Web_SR_1039"),
	RefreshProperties( RefreshProperties.All ) ]
	public bool Section508Compliant
	{
		get
		{
			return this._Section508Compliant;
		}
		set
		{
			this._Section508Compliant = value;
			this.UpdateComponentDesigner( );
		}
	}

	/// <summary>
	/// Returns true if the Section508Compliant property should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public bool ShouldSerializeSection508Compliant( )
	{
		// The value is persisted only when true, because false is the value that the reset method
		// restores.
		return this._Section508Compliant;
	}

	/// <summary>
	/// Resets the Section508Compliant property to its default value.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public void ResetSection508Compliant( )
	{
		// This goes through the property so the component designer is refreshed as well.
		this.Section508Compliant = false;
	}

	#endregion //Section508Compliant

	#region Section508

	/// <summary>
	/// Returns or sets the appearance settings for a chart when Section508 is enabled.
	/// </summary>
	[ LocalizedCategory("Web_SR_1"),
	LocalizedDescription("SR_2004"),
	PersistenceMode( PersistenceMode.InnerProperty ),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
	public Section508WebAppearance Section508
	{
		get
		{
			return this._Section508;
		}
		set
		{
			// A null value is stored as given. ShouldSerializeSection508 and ResetSection508
			// dereference it, so both require a non-null value.
			this._Section508 = value;
			this.UpdateComponentDesigner( );
		}
	}

	/// <summary>
	/// Returns true if the Section508 property should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public bool ShouldSerializeSection508( )
	{
		// Persistence is decided by the appearance object itself.
		return this._Section508.ShouldSerialize( );
	}

	/// <summary>
	/// Resets the Section508 property to its default value.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public void ResetSection508( )
	{
		// This resets the existing object in place and keeps the same instance, so the designer is
		// not refreshed here.
		this.Section508.Reset();

	}

	#endregion //Section508

	#region PolarChart

	/// <summary>
	/// Returns or sets the appearance settings for a chart instance.
	/// </summary>
	[ LocalizedCategory("Web_SR_1"),
	LocalizedDescription("SR_2002"),
	PersistenceMode( PersistenceMode.InnerProperty ),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
	public PolarChartAppearance PolarChart
	{
		get
		{
			// The cast requires the slot to hold a PolarChartAppearance. Any other type throws
			// InvalidCastException. The other chart-type getters follow the same rule for their
			// own slots.
			return ( PolarChartAppearance ) this.chartTypeAppearance[ ( int ) ChartType.PolarChart ];
		}
		set
		{
			// A null value is replaced with a fresh default bound to this chart, so the getter
			// never returns null through this setter.
			if ( value == null )
				value = new PolarChartAppearance( this );

			this.chartTypeAppearance[ ( int ) ChartType.PolarChart ] = value;
			// SetComponent attaches the appearance to this chart, so its setting changes reach
			// this control. Only the layer cache is invalidated, not the whole chart.
			this.chartTypeAppearance[ ( int ) ChartType.PolarChart ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the PolarChart should be persisted.
	/// </summary>
	public bool ShouldSerializePolarChart( )
	{
		// The decision is left to the appearance, which reports whether any of its settings differ
		// from the defaults.
		return this.PolarChart.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	public void ResetPolarChart( )
	{
		// This resets in place, so the same appearance instance stays attached to this chart.
		this.PolarChart.Reset();
	}

	#endregion

	#region ChartDrawItem

	/// <summary>
	/// Event notifies you any time that the area associated with a primitive is being drawn.
	/// </summary>
	public event ChartDrawItemEventHandler ChartDrawItem 
	{
		add 
		{
			// The handler is added to both the image renderer and the PDF renderer, so it fires
			// whichever one draws. The remove accessor must detach from both in the same way.
			renderCS.ChartDrawItem += value;
			renderPDF.ChartDrawItem += value;
		}
		remove 
		{
			renderCS.ChartDrawItem -= value;
			renderPDF.ChartDrawItem -= value;
		}
	}
	#endregion

	#region Series

	/// <summary>
	/// Returns or sets the SeriesCollection for this chart where each series object is a 
	/// set of points that the chart is to dynamically generate.
	/// </summary>
	[Editor("Infragistics.UltraChart.Resources.Editor.SeriesCollectionEditor, Fensarix.WebUI.UltraChart.v11.1.Design, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	[LocalizedDescription("Web_SR_66")]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[NotifyParentProperty( true)]
	[LocalizedCategory("Web_SR_1")]
	public SeriesCollection Series
	{
		get
		{
			// There is no setter. The collection belongs to CompositeChart and is
			// null-dereferenced if CompositeChart returns null.
			return this.CompositeChart.Series;
		}
	}
	#endregion

	#region CompositeChart

	/// <summary>
	/// Returns a reference to the CompositeChartAppearance object. This object is deemed to be your primary interface
	/// with the richness of the Infragistics charting server control driven from object oriented property/value assignment.
	/// </summary>
	[ LocalizedDescription("SR_20053_5"),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	PersistenceMode( PersistenceMode.InnerProperty ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
	public CompositeChartAppearance CompositeChart
	{
		get
		{
			// Unlike the other getters, this uses as, so a slot holding some other type returns
			// null rather than throwing.
			return this.chartTypeAppearance[ (int)ChartType.CompositeChart ] as CompositeChartAppearance;
		}
		set
		{
			if ( value == null )
				value = new CompositeChartAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.CompositeChart ] = value;
			this.chartTypeAppearance[ (int)ChartType.CompositeChart ].SetComponent( this );

			// Replacing the composite appearance also replaces the Series collection exposed by
			// this control.
			this.InvalidateLayers();
		}
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public virtual void ResetCompositeChart()
	{
		this.CompositeChart.Reset();
	}

	#endregion




	#region ToolTip
	/// <summary>
	/// Returns or sets the ToolTip.
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public override string ToolTip
	{
		// This is hidden from the designer, but the value still passes through to the base
		// control.
		get { return base.ToolTip; }
		set { base.ToolTip = value; }
	}
	#endregion

	#region PerformSelect

	/// <summary>
	/// Overridden. Overrides <see cref="System.Web.UI.WebControls.BaseDataBoundControl.PerformSelect"/>.
	/// </summary>
	protected override void PerformSelect()
	{
		// Call OnDataBinding here if not bound to a data source using the
		// DataSourceID property.
		if(!this.IsBoundUsingDataSourceID) 
		{
			// The DataBind method calls the OnDataBinding method, which
			// raises the DataBinding event. This event handler then can
			// obtain and bind to the data. This allows users to handle
			// the DataBinding event and specify a data source programmatically
			this.OnDataBinding(EventArgs.Empty);
		}

		// The GetDataSource helper method obtaines a DataSourceView from the 
		// IDataSource returned by the DataSource property. The Select method
		// of the DataSourceView is then called, passing the name of a callback 
		// method that will get called when the data is obtained. 
		// CreateDataSourceSelectArguments creates a new DataSourceSelectArguments
		// object. The data-bound control sets properties on this object to specify
		// the type of data to return when the Select method is called.
		// This line of code is equivalent to calling
		// this.GetData().Select(DataSourceSelectArguments.Empty, 
		// new DataSourceViewSelectCallback(OnDataSourceViewSelectCallback));
		// The code uses the CreateDataSourceSelectArguments method in case 
		// the data-bound control must set any custom properties.
		this.GetData().Select(this.CreateDataSourceSelectArguments(),
			new DataSourceViewSelectCallback(OnDataSourceViewSelectCallback));
		// Binding is marked complete right after Select is started. Without this, the framework
		// would bind again later in the same request.
		this.RequiresDataBinding = false;
		this.MarkAsDataBound();

		// The PerformSelect method raises the DataBound event for data-bound
		// controls.
		this.OnDataBound(EventArgs.Empty);
	}

	// A callback method that is called when the DataSourceView Select method
	// is invoked to retrieve data.
	private void OnDataSourceViewSelectCallback(IEnumerable retrievedData) 
	{
		// Call OnDataBinding only if it has not already been called in the request
		// for declarative data binding.
		if(this.IsBoundUsingDataSourceID) 
		{
			// The DataBind method calls the OnDataBinding method, which
			// raises the DataBinding event. This event handler then can
			// obtain and bind to the data. This allows users to handle
			// the DataBinding event and specify a data source programmatically. 
			OnDataBinding(EventArgs.Empty);
		}
		// The PerformDataBinding method contains logic to specify how
		// data is bound to the data-bound control. This method must be overridden
		// in controls that inherit from BaseDataBoundControl.
		PerformDataBinding(retrievedData);
	}
	#endregion

	#region PerformDataBinding

	/// <summary>
	/// Overridden. Overrides <see cref="System.Web.UI.WebControls.BaseDataBoundControl.PerformDataBinding(IEnumerable)"/>.
	/// </summary>
	protected override void PerformDataBinding(IEnumerable retrievedData)
	{
		base.PerformDataBinding(retrievedData);

		// A null result leaves the previous data source and its bound data in place. It does not
		// clear the chart.
		if(retrievedData!=null)
		{
			dataAppearance.DataSource = retrievedData;
			dataAppearance.DataBind();
		}
	}
	#endregion


	#region EnableTheming
	/// <summary>
	/// This hides the inherited theming switch from the designer and IntelliSense. The base
	/// behaviour is unchanged.
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public override bool EnableTheming
	{
		get { return base.EnableTheming; }
		set { base.EnableTheming = value; }
	}
	#endregion

	#region Font
	/// <summary>
	/// This is hidden in the same way. It is read-only here, as it is on the base class.
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public override FontInfo Font
	{
		get { return base.Font; }
	}
	#endregion

	#region CssClass
	/// <summary>
	/// This is hidden from the designer, but the value still passes through to the base control.
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public override string CssClass
	{
		get { return base.CssClass; }
		set { base.CssClass = value; }
	}
	#endregion

	#region ForeColor
	/// <summary>
	/// This is hidden from the designer, but the value still passes through to the base control.
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public override System.Drawing.Color ForeColor
	{
		get { return base.ForeColor; }
		set { base.ForeColor = value; }
	}
	#endregion

	#region BoxChart

	/// <summary>
	/// Configures the appearance of the Box chart type plot area.
	/// </summary>
	[ LocalizedCategory("Win_SR_1"),
	LocalizedDescription("SR_20061_2"),
	PersistenceMode( PersistenceMode.InnerProperty ),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public BoxChartAppearance BoxChart
	{
		get
		{
			return ( BoxChartAppearance ) this.chartTypeAppearance[ (int)ChartType.BoxChart ];
		}
		set
		{
			if ( value == null )
				value = new BoxChartAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.BoxChart ] = value;
			this.chartTypeAppearance[ (int)ChartType.BoxChart ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the BoxChart should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public bool ShouldSerializeBoxChart( )
	{
		return this.BoxChart.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public void ResetBoxChart( )
	{
		this.BoxChart.Reset();
	}
	#endregion //Box Chart

	#region ProbabilityChart

	/// <summary>
	/// Configures the appearance of the Probability chart type plot area.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[LocalizedDescription("SR_20061_Probability")]
	[ LocalizedCategory("Win_SR_1"),
	PersistenceMode( PersistenceMode.InnerProperty ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public ProbabilityChartAppearance ProbabilityChart
	{
		get
		{
			return ( ProbabilityChartAppearance ) this.chartTypeAppearance[ (int)ChartType.ProbabilityChart ];
		}
		set
		{
			if ( value == null )
				value = new ProbabilityChartAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.ProbabilityChart ] = value;
			this.chartTypeAppearance[ (int)ChartType.ProbabilityChart ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the ProbabilityChart should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public bool ShouldSerializeProbabilityChart( )
	{
		return this.ProbabilityChart.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public void ResetProbabilityChart( )
	{
		this.ProbabilityChart.Reset();
	}
	#endregion //ProbabilityChart

	#region PointChart3D

	/// <summary>
	/// Configures the appearance of the PointChart3D chart type plot area.
	/// </summary>
	[ LocalizedCategory("Win_SR_1"),
	LocalizedDescription("SR_20062_54"),
	PersistenceMode( PersistenceMode.InnerProperty ),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public PointChart3DAppearance PointChart3D
	{
		get
		{
			return ( PointChart3DAppearance ) this.chartTypeAppearance[ (int)ChartType.PointChart3D ];
		}
		set
		{
			if ( value == null )
				value = new PointChart3DAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.PointChart3D ] = value;
			this.chartTypeAppearance[ (int)ChartType.PointChart3D ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the PointChart3D should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public bool ShouldSerializePointChart3D( )
	{
		return this.PointChart3D.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public void ResetPointChart3D( )
	{
		this.PointChart3D.Reset();
	}
	#endregion //Point Chart 3D

	#region FunnelChart

	/// <summary>
	/// Configures the appearance of the Funnel chart type plot area.
	/// </summary>
	[ LocalizedDescription("SR_20062_47"),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	PersistenceMode( PersistenceMode.InnerProperty ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public FunnelChartAppearance FunnelChart
	{
		get
		{
			return ( FunnelChartAppearance ) this.chartTypeAppearance[ (int)ChartType.FunnelChart ];
		}
		set
		{
			if ( value == null )
				value = new FunnelChartAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.FunnelChart ] = value;
			// Same effect as the other setters: value is the object that was just stored in the
			// slot.
			value.SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the FunnelChart should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	protected virtual bool ShouldSerializeFunnelChart( )
	{
		return this.FunnelChart.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public virtual void ResetFunnelChart( )
	{
		this.FunnelChart.Reset();
	}
	#endregion //FunnelChart 

	#region FunnelChart3D

	/// <summary>
	/// Configures the appearance of the Funnel chart 3d type plot area.
	/// </summary>
	[ LocalizedDescription("SR_20062_48"),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	PersistenceMode( PersistenceMode.InnerProperty ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public Funnel3DAppearance FunnelChart3D
	{
		get
		{
			return ( Funnel3DAppearance ) this.chartTypeAppearance[ (int)ChartType.FunnelChart3D ];
		}
		set
		{
			if ( value == null )
				value = new Funnel3DAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.FunnelChart3D ] = value;
			this.chartTypeAppearance[ (int)ChartType.FunnelChart3D ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the FunnelChart3D should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	protected virtual bool ShouldSerializeFunnelChart3D( )
	{
		return this.FunnelChart3D.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public virtual void ResetFunnelChart3D( )
	{
		this.FunnelChart3D.Reset();
	}
	#endregion //FunnelChart 3D 
	
	#region PyramidChart

	/// <summary>
	/// Configures the appearance of the Pyramid chart type plot area.
	/// </summary>
	[ LocalizedDescription("SR_20062_49"),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	PersistenceMode( PersistenceMode.InnerProperty ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public PyramidChartAppearance PyramidChart
	{
		get
		{
			return ( PyramidChartAppearance ) this.chartTypeAppearance[ (int)ChartType.PyramidChart ];
		}
		set
		{
			if ( value == null )
				value = new PyramidChartAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.PyramidChart ] = value;
			this.chartTypeAppearance[ (int)ChartType.PyramidChart ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the PyramidChart should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	protected virtual bool ShouldSerializePyramidChart( )
	{
		return this.PyramidChart.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public virtual void ResetPyramidChart( )
	{
		this.PyramidChart.Reset();
	}
	#endregion //PyramidChart 

	#region PyramidChart3D

	/// <summary>
	/// Configures the appearance of the Pyramid chart 3d type plot area.
	/// </summary>
	[ LocalizedDescription("SR_20062_50"),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	PersistenceMode( PersistenceMode.InnerProperty ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public Pyramid3DAppearance PyramidChart3D
	{
		get
		{
			return ( Pyramid3DAppearance ) this.chartTypeAppearance[ (int)ChartType.PyramidChart3D ];
		}
		set
		{
			if ( value == null )
				value = new Pyramid3DAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.PyramidChart3D ] = value;
			this.chartTypeAppearance[ (int)ChartType.PyramidChart3D ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the PyramidChart3D should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	protected virtual bool ShouldSerializePyramidChart3D( )
	{
		return this.PyramidChart3D.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public virtual void ResetPyramidChart3D( )
	{
		this.PyramidChart3D.Reset();
	}
	#endregion //PyramidChart3D 
	
	#region ConeChart3D

	/// <summary>
	/// Configures the appearance of the Cone chart 3d type plot area.
	/// </summary>
	[ LocalizedDescription("SR_20062_51"),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	PersistenceMode( PersistenceMode.InnerProperty ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public Cone3DAppearance ConeChart3D
	{
		get
		{
			return ( Cone3DAppearance ) this.chartTypeAppearance[ (int)ChartType.ConeChart3D ];
		}
		set
		{
			if ( value == null )
				value = new Cone3DAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.ConeChart3D ] = value;
			this.chartTypeAppearance[ (int)ChartType.ConeChart3D ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the ConeChart3D should be persisted.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	protected virtual bool ShouldSerializeConeChart3D( )
	{
		return this.ConeChart3D.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public virtual void ResetConeChart3D( )
	{
		this.ConeChart3D.Reset();
	}
	#endregion //ConeChart3D 

	#region Save As Image

	/// <summary>
	/// Save the chart as an image.
	/// </summary>
	/// <param name="stream">The output stream.</param>
	/// <param name="format">The image format.</param>
	/// <param name="imageSize">The output image size.</param>
	/// <param name="resolution">The output image resolution.</param>
	public virtual void SaveTo(System.IO.Stream stream, System.Drawing.Imaging.ImageFormat format, System.Drawing.Size imageSize, System.Drawing.SizeF resolution)
	{
		// && binds tighter than ||, so this reads (RequiresDataBinding &&
		// IsBoundUsingDataSourceID) || DataSource is DataSourceControl. A DataSourceControl
		// assigned directly to DataSource is therefore selected again on every save, whether or
		// not binding is pending.
		if (this.RequiresDataBinding && this.IsBoundUsingDataSourceID || this.DataSource is DataSourceControl)
			PerformSelect();

		// Resizes the shared layout to the requested export size. Every later render uses this
		// size until it is set back at the end of the method.
		chartCore.SetSize(imageSize.Width, imageSize.Height);
		chartCore.DrawChart();

		// Captured before the export render below so the control's own resolution can be put back
		// afterwards.
		System.Drawing.SizeF currentResolution = new System.Drawing.SizeF(this.renderCS.chartImage.HorizontalResolution, this.renderCS.chartImage.VerticalResolution);

		renderCS.RenderChart(this.chartCore.SceneGraph, imageSize, resolution);
		// The bitmap from GetImage is disposed once it has been written. The stream is written to
		// but never closed, so the caller keeps ownership of it.
		using (Bitmap tempImage = renderCS.GetImage())
		{
			tempImage.Save(stream, format);
		}

		// Puts the layout back to the control's own pixel size and renders again at the captured
		// resolution, so page rendering after the export does not keep the export's settings.
		// These two steps must stay after the image is saved.
		this.chartCore.SetSize(this.WidthInPix, this.HeightInPix);
		renderCS.RenderChart(this.chartCore.SceneGraph, imageSize, currentResolution);
	}

	/// <summary>
	/// Returns the rendering type associated with the control's deployment.
	/// </summary>
	Infragistics.UltraChart.Shared.Styles.RenderingType Infragistics.UltraChart.Resources.IChartComponent.RenderingType
	{
		get
		{
			// With no deployment scenario set, the chart reports image rendering. This matches the
			// BMP fallback in SaveTo.
			if (DeploymentScenario == null)
				return Infragistics.UltraChart.Shared.Styles.RenderingType.Image;

			return this.DeploymentScenario.RenderingType;
		}
	}

	
	/// <summary>
	/// Save the chart as an image, swf, or svg.
	/// </summary>
	/// <param name="stream"></param>
	/// <param name="renderingType"></param>
	public virtual void SaveTo(System.IO.Stream stream, Infragistics.UltraChart.Shared.Styles.RenderingType renderingType)
	{
		if (this.RequiresDataBinding && this.IsBoundUsingDataSourceID || this.DataSource is DataSourceControl)
			PerformSelect();

		// The dirty flag is saved here and restored at the end, so an export does not change
		// whether the next page render treats the chart as dirty.
		bool dirty = chartCore.Dirty;

		switch( renderingType )
		{
			case Infragistics.UltraChart.Shared.Styles.RenderingType.Flash:
				// The lock stops two threads from using this renderer's Flash container at the
				// same time. The container exists only for this one render and is cleared
				// afterwards, so normal image renders never write into it.
				lock (renderCS)
				{
					chartCore.DrawChart();
					renderCS.FlashContainer = new Infragistics.UltraChart.Render.FlashContainer();
					// No stream is passed here. The Flash output reaches the caller's stream only
					// when CloseFile runs.
					renderCS.FlashContainer.CreateFile(null, this, null, WidthInPix, HeightInPix, null);
					renderCS.RenderChart(this.chartCore.SceneGraph, this.WidthInPix, this.HeightInPix);
					// CloseFile writes the finished Flash file to the stream. The container must
					// still be set during RenderChart above, so do not move this step or the null
					// assignment earlier.
					renderCS.FlashContainer.CloseFile(stream, this, false);
					renderCS.FlashContainer = null;
				}
				break;
			case Infragistics.UltraChart.Shared.Styles.RenderingType.Svg:
				// Same locking and container lifetime as the Flash case. Here the stream is passed
				// when the file is created rather than when it is closed.
				lock (renderCS)
				{
					//SVG must be rendered at the chart's width and height
					chartCore.SetSize(WidthInPix, HeightInPix);

					chartCore.DrawChart();

					this.renderCS.SvgContainer = new Infragistics.UltraChart.Render.SvgContainer();
					this.renderCS.SvgContainer.CreateFile(stream, null, this, null, this.WidthInPix, this.HeightInPix, null, null);
					this.renderCS.RenderChart(this.chartCore.SceneGraph, this.WidthInPix, this.HeightInPix);
					this.renderCS.SvgContainer.CloseFile(false);
					this.renderCS.SvgContainer = null;
				}
				break;
			// Any other rendering type, including Image, is written through the format overload as
			// BMP.
			default:
				this.SaveTo(stream, ImageFormat.Bmp);
				break;
		}

		chartCore.Dirty = dirty;
	}

	/// <summary>
	/// Returns or sets the conditions under which the chart should Spline around the data points. 
	/// </summary>
	[ LocalizedDescription("SR_SplineAreaChart3D"),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	PersistenceMode( PersistenceMode.InnerProperty ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public SplineAreaChart3DAppearance SplineAreaChart3D
	{
		get
		{
			return ( SplineAreaChart3DAppearance ) this.chartTypeAppearance[ (int)ChartType.SplineArea3D ];
		}
		set
		{
			// As with the other chart types, null becomes a default appearance owned by this
			// chart, followed by a layer-cache invalidation.
			if ( value == null )
				value = new SplineAreaChart3DAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.SplineArea3D ] = value;
			this.chartTypeAppearance[ (int)ChartType.SplineArea3D ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}

	/// <summary>
	/// Called by visual studio to determine if the SplineAreaChart3D should be persisted.
	/// </summary>
	[ EditorBrowsable( EditorBrowsableState.Never ) ]
	protected virtual bool ShouldSerializeSplineAreaChart3D( )
	{
		return this.SplineAreaChart3D.ShouldSerialize( );
	}

	/// <summary>
	/// Called by visual studio to reset the property to its default values.
	/// </summary>
	[ EditorBrowsable( EditorBrowsableState.Never ) ]
	public virtual void ResetSplineAreaChart3D( )
	{
		this.SplineAreaChart3D.Reset();
	}

	/// <summary>
	/// Returns or sets the conditions under which the chart should Spline around the data points. 
	/// </summary>
	[ LocalizedDescription("SR_SplineChart3D"),
	PersistenceMode( PersistenceMode.InnerProperty ),
	TypeConverter( typeof( ExpandableObjectConverter ) ),
	DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
	public SplineChart3DAppearance SplineChart3D
	{
		get
		{
			return ( SplineChart3DAppearance ) this.chartTypeAppearance[ (int)ChartType.SplineChart3D ];
		}
		set
		{
			// As with the other chart types, null becomes a default appearance owned by this
			// chart, followed by a layer-cache invalidation.
			if ( value == null )
				value = new SplineChart3DAppearance( this );

			this.chartTypeAppearance[ (int)ChartType.SplineChart3D ] = value;
			this.chartTypeAppearance[ (int)ChartType.SplineChart3D ].SetComponent( this );

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
		}
	}
	#endregion
	}
}
