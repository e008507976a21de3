namespace Infragistics.WebUI.UltraWebChart
{
	#region Using Directives
	
	using System;
	using Infragistics.Shared;
	using System.ComponentModel; //used for Licensing
	using System.Collections;
	using System.Xml;
	using System.Drawing;
	using System.IO;
	using System.Web.UI;	
	using System.Web;		
	using System.Web.UI.WebControls;

	using Infragistics.WebUI.UltraWebChart.InternalWeb;
	using Infragistics.WebUI.Shared;

	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Core.Annotate;		
	using Infragistics.UltraChart.Core;

	using Infragistics.UltraChart.Shared.Events;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.UltraChart.Shared.Rendering;
	using Infragistics.UltraChart.Core.Util;

	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Data.Services;

	using Infragistics.WebUI.Util.Serialization;
	using Infragistics.WebUI.Shared.Licensing;

	using Infragistics.UltraChart.Data.Processing;
	using Infragistics.UltraChart.Data.HierarchicalProcessing;

	using AbstractChart = Infragistics.UltraChart.Resources.Appearance.ChartAppearance;
	using AbstractLegend = Infragistics.UltraChart.Resources.Appearance.LegendAppearance;
	using Infragistics.UltraChart.Mapping;

	#endregion
	
	/// <summary>
	/// Infragistics ASP.NET Chart control is a dynamic charting control that allows you to display any numerical data in an array of formats, adding visual depth and dimension to your pages. The control enables users to explore dashboard data through built-in zooming and scrolling as well as a robust drilling mechanism.
	/// </summary>
	public partial class UltraChart : System.Web.UI.WebControls.DataBoundControl, 					  
		Infragistics.UltraChart.Resources.IChartComponent,
		Infragistics.WebUI.Design.IProvideDesignTimeHtml,
		Infragistics.WebUI.Design.IGetClientSideEvents,
		System.Web.UI.IPostBackEventHandler,
		Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization,
		IUltraLicensedComponent
	{
		#region Persistence Layer

		/// <summary>
		/// Maps each appearance kind to the object that holds its settings. Chart-type kinds index
		/// chartTypeAppearance by the ChartType value, and title kinds index titleAppearance by
		/// TitlePosition. Any kind not listed here returns null.
		/// </summary>
		AbstractChart Infragistics.UltraChart.Resources.IChartComponent.GetChartAppearance(ChartAppearanceTypes appearanceType)
		{
			switch (appearanceType)
			{													
				case ChartAppearanceTypes.Area:	
					return chartTypeAppearance[(int)ChartType.AreaChart];
				case ChartAppearanceTypes.AxisX:	
					return gridAppearance.X;
				case ChartAppearanceTypes.AxisY:	
					return gridAppearance.Y;
				case ChartAppearanceTypes.AxisX2:	
					return gridAppearance.X2;
				case ChartAppearanceTypes.AxisY2:	
					return gridAppearance.Y2;				
				case ChartAppearanceTypes.AxisZ:
					return gridAppearance.Z;
				case ChartAppearanceTypes.AxisZ2:
					return gridAppearance.Z2;
				case ChartAppearanceTypes.Bar:	
					return chartTypeAppearance[(int)ChartType.BarChart];				
				case ChartAppearanceTypes.Border:
					return borderAppearance;
				case ChartAppearanceTypes.Bubble:
					return chartTypeAppearance[(int)ChartType.BubbleChart];
				case ChartAppearanceTypes.Color:
					return colorAppearance;
				case ChartAppearanceTypes.Column3D:
					return chartTypeAppearance[(int)ChartType.ColumnChart3D];
				case ChartAppearanceTypes.Bar3D:
					return chartTypeAppearance[(int)ChartType.BarChart3D];
				case ChartAppearanceTypes.Column:
					return chartTypeAppearance[(int)ChartType.ColumnChart];
				case ChartAppearanceTypes.Data:				
					return dataAppearance;
				case ChartAppearanceTypes.HeatMap:
					return chartTypeAppearance[(int)ChartType.HeatMapChart];
				case ChartAppearanceTypes.Legend:
					return legendAppearance;
				case ChartAppearanceTypes.Line:
					return chartTypeAppearance[(int)ChartType.LineChart];
				case ChartAppearanceTypes.Pie:
					return chartTypeAppearance[(int)ChartType.PieChart];			
				case ChartAppearanceTypes.Radar: 
					return chartTypeAppearance[(int)ChartType.RadarChart];
				case ChartAppearanceTypes.Scatter:
					return chartTypeAppearance[(int)ChartType.ScatterChart];
				case ChartAppearanceTypes.TitleBottom:
					return titleAppearance[(int)TitlePosition.Bottom];
				case ChartAppearanceTypes.TitleLeft:
					return titleAppearance[(int)TitlePosition.Left];
				case ChartAppearanceTypes.TitleRight:
					return titleAppearance[(int)TitlePosition.Right];					
				case ChartAppearanceTypes.TitleTop:
					return titleAppearance[(int)TitlePosition.Top];
				case ChartAppearanceTypes.Tooltip:
					return tooltipAppearance;
				case ChartAppearanceTypes.Candle:
					return chartTypeAppearance[(int)ChartType.CandleChart];
				case ChartAppearanceTypes.View3D:
					return view3dAppearance;
				case ChartAppearanceTypes.Axis:
					return gridAppearance;
				case ChartAppearanceTypes.Stack:
					return stackAppearance;
				case ChartAppearanceTypes.Doughnut:
					return chartTypeAppearance[(int)ChartType.DoughnutChart];
				case ChartAppearanceTypes.Spline:
					return chartTypeAppearance[(int)ChartType.SplineChart];
				case ChartAppearanceTypes.SplineArea:
					return chartTypeAppearance[(int)ChartType.SplineAreaChart];				
				case ChartAppearanceTypes.ColumnLine:
					return chartTypeAppearance[(int)ChartType.ColumnLineChart];				
				case ChartAppearanceTypes.ScatterLine:
					return chartTypeAppearance[(int)ChartType.ScatterLineChart];
				case ChartAppearanceTypes.Skin:
					return colorAppearance.Skin;
				case ChartAppearanceTypes.Annotations:
					return this.Annotations;
				case ChartAppearanceTypes.Effects:
					return this.Effects;
				case ChartAppearanceTypes.Override:
					return this.Override;
				case ChartAppearanceTypes.Gantt:
					return this.GanttChart;
				case ChartAppearanceTypes.Section508:
					return this.Section508;
				case ChartAppearanceTypes.Polar:
					return chartTypeAppearance[(int)ChartType.PolarChart];
				// The Data appearance owns the empty-style object, so this kind goes through Data.
				case ChartAppearanceTypes.Empty:
					return this.Data.EmptyStyle;
				case ChartAppearanceTypes.Pareto:
					return chartTypeAppearance[(int)ChartType.ParetoChart];
				case ChartAppearanceTypes.Series:
					return this.Series;	
				case ChartAppearanceTypes.Composite:
					return this.CompositeChart;
				case ChartAppearanceTypes.BoxChart:
					return this.BoxChart;
				case ChartAppearanceTypes.Probability:
					return this.ProbabilityChart;
				case ChartAppearanceTypes.Point3D:
					return this.PointChart3D;
				case ChartAppearanceTypes.Funnel:
					return this.FunnelChart;
				case ChartAppearanceTypes.Funnel3D:
					return this.FunnelChart3D;
				case ChartAppearanceTypes.Pyramid:
					return this.PyramidChart;
				case ChartAppearanceTypes.Pyramid3D:
					return this.PyramidChart3D;
				case ChartAppearanceTypes.Cone3D:
					return this.ConeChart3D;
				case ChartAppearanceTypes.SplineArea3D:
					return this.SplineAreaChart3D;
				case ChartAppearanceTypes.Spline3D:
					return this.SplineChart3D;
				case ChartAppearanceTypes.Histogram:
					return this.HistogramChart;
				case ChartAppearanceTypes.TreeMap:
					return this.TreeMapChart;
				default:
					return null;			
			}						
		}
		
		/// <summary>
		/// Gets a reference to the WebPareto element that provides properties for determining the appearance of the chart areas bound to ChartType.ParetoChart type.
		/// </summary>
		[LocalizedCategory("Web_SR_1")]
		[LocalizedDescription("SR_ParetoChart")]
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),		
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content )
		]		
		public ParetoChartAppearance ParetoChart
		{
			get { return (ParetoChartAppearance)chartTypeAppearance[(int)ChartType.ParetoChart]; }
			set 
			{ 
				// Setting null puts in a new default appearance, so the getter never returns null
				// because of this setter.
				if (value == null)
				{
					value = new ParetoChartAppearance(this);
				}
			
				chartTypeAppearance[(int)ChartType.ParetoChart] = value;
				// The new appearance is bound to this chart and the layer cache is invalidated so
				// the next draw uses it.
				chartTypeAppearance[(int)ChartType.ParetoChart].SetComponent(this);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}		
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeParetoChart()
		{
			return ParetoChart.ShouldSerialize();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetParetoChart()
		{
			ParetoChart.Reset();
		}

		#region IUltraChart implementation

		void Infragistics.UltraChart.Resources.IChartComponent.ResizeAll()
		{
			this.chartCore.ResizeAllLayers();
		}

		// Not being used, except for these events: 
		// "+ChartTypeChanged"
		// "-ChartTypeChanged"
		void Infragistics.UltraChart.Resources.IChartComponent.Subscribe(string evtName, EventHandler handler)
		{
			// A leading '+' subscribes and a leading '-' unsubscribes. Only ChartTypeChanged is
			// handled; any other name is ignored. A null name throws.
			if  ( evtName.StartsWith("+") ) 
			{
				switch(evtName) 
				{
					case "+ChartTypeChanged": 
						this.ChartTypeChanged += new ChartTypeChangedEventHandler(handler);
						break;
				}
			}
				else 
					if ( evtName.StartsWith("-") )
				{
					switch(evtName) 
					{
						case "-ChartTypeChanged": 
							// Removing a newly built delegate works because delegate equality
							// compares the target and method, not the instance.
							this.ChartTypeChanged -= new ChartTypeChangedEventHandler(handler);
							break;
					}
				}
		}

		object Infragistics.UltraChart.Resources.IChartComponent.GetComponentInfo()
		{
			return this.propsToRemove;
		}

		
		
		
		#endregion IUltraChart implementation

		/// <summary>
		/// Retrieves chart information from the specified point on the chart.
		/// </summary>
		/// <param name="point">The point on the chart on which the query is performed.</param>
		/// <returns>An object of type ChartDataEventArgs that contains information about the requested point on the chart.</returns>
		ChartDataEventArgs IChartComponent.GetChartInfoFromPoint(System.Drawing.Point point)
		{
			// A point that hits no primitive is passed on as whatever GetChartPrimitiveFromPoint
			// returns.
			return	this.ChartCore.GetChartInfoFromPrimitive(this.ChartCore.GetChartPrimitiveFromPoint(point));
		}

		/// <summary>
		/// Serializes the chart to a file represented by filePath of the format specified by the imageType parameter. It uses the data bound to the chart on the server to perform the serialization.
		/// </summary>
		/// <param name="filePath">A String containing the path (including file name) to which to save the chart.</param>		
		/// <param name="imageType">An ImageFormat object specifying the image format in which to save the chart.</param>
		public void SaveTo(string filePath, System.Drawing.Imaging.ImageFormat imageType)
		{
			try
			{
				// Data bound through DataSourceID, or through a DataSourceControl, has to be
				// selected before the file is created so the image shows current data.
				if ((RequiresDataBinding && IsBoundUsingDataSourceID) || (DataSource is System.Web.UI.DataSourceControl))
				{
					// Pull data out into our memory model
					this.PerformSelect();
				}			

				// The file is created before rendering starts, so a rendering failure can leave an
				// empty or partial file. The stream is closed only when SaveTo returns normally.
				System.IO.FileStream s = System.IO.File.Create(filePath);				
				this.SaveTo(s, imageType);
				s.Close();
			}
			catch (Infragistics.UltraChart.Shared.Exceptions.PathInvalidException pie)
			{
				//throw the specific path invalid exception.
				throw pie;
			}
			catch (Exception ex)
			{
				//throw the general exception.
				throw ex;
			}
		}
		
		/// <summary>
		/// Serializes the chart to a stream object of the format specified by the imageType parameter. It uses the data bound to the Web Chart on the server to perform the serialization.
		/// </summary>
		/// <param name="stream">An object of the type System.IO.Stream  to which to save the chart.</param>		
		/// <param name="imageType">An ImageFormat object specifying the stream's image format.</param>
		public void SaveTo(System.IO.Stream stream, System.Drawing.Imaging.ImageFormat imageType)
		{
			// The same data pull is done here so that callers who pass their own stream also get
			// current data. When SaveTo is called with a file path, the select runs twice.
			if ((RequiresDataBinding && IsBoundUsingDataSourceID) || (DataSource is System.Web.UI.DataSourceControl))
			{
				// Pull data out into our memory model
				this.PerformSelect();
			}			

			// The core is sized to the control's pixel size and drawn before rendering, so the
			// scene graph matches the image size.
			this.chartCore.SetSize( this.WidthInPix,this.HeightInPix );
			this.chartCore.DrawChart();

			// The background is set to white before every render so the saved image never depends
			// on an earlier background color.
			this.renderCS.BackColor = System.Drawing.Color.White;
			this.renderCS.RenderChart(chartCore.SceneGraph, this.WidthInPix, this.HeightInPix);

			try
			{
				// The bitmap is disposed once it has been saved. The stream is left open for the
				// caller to close.
				using (System.Drawing.Bitmap bmp = this.renderCS.GetImage())
					bmp.Save(stream,  imageType);
			}
			catch (Infragistics.UltraChart.Shared.Exceptions.PathInvalidException pie)
			{
				//throw the specific path invalid exception.
				throw pie;
			}
			catch (Exception ex)
			{
				//throw the general exception.
				throw ex;
			}
		}

		private void StreamTheImage(System.IO.Stream outstream, System.Drawing.Bitmap bmp, System.Drawing.Imaging.ImageFormat imgType)
		{
			System.IO.Stream s;

			// PNG, TIFF and BMP are first written to a memory buffer and then copied to the output
			// stream; every other format is saved straight to the caller's stream.
			if (imgType == System.Drawing.Imaging.ImageFormat.Png || 
				imgType == System.Drawing.Imaging.ImageFormat.Tiff  || 
				imgType == System.Drawing.Imaging.ImageFormat.Bmp)
			{					
				s = new System.IO.MemoryStream();
			}
			else
				s = outstream;

			bmp.Save(s,  imgType);

			if (s is System.IO.MemoryStream)
			{
				// ToArray copies the whole buffer, so the full image is held in memory once more
				// before it is written out.
				byte[] srcBytes = ((System.IO.MemoryStream)s).ToArray();				
				outstream.Write(srcBytes, 0, srcBytes.Length);
			}
		}

		/// <summary>
		/// Saves the data bound to the chart to an XML file located at the specified file path. This method is useful when the chart's data
		/// is provided at runtime and is not available at design-time. This method is obsolete.  Please use <see cref="Infragistics.WebUI.UltraWebChart.UltraChart.SavePreset."/>
		/// </summary>
		/// <param name="component">The component that will be serialized to the file.</param>
		/// <param name="filePath">The path to the XML file that contains the component's serialized data.</param>
		/// <seealso cref="Infragistics.WebUI.UltraWebChart.UltraChart.SavePreset"/>
		[Obsolete("Please use SavePreset instead.", false)]
		public void SaveLayout(object component, string filePath)
		{
			Infragistics.UltraChart.Resources.XmlPersist.Persist(component, filePath);
		}
		
		/// <summary>
		/// Saves the data bound to the chart to an XML file using a Text Writer. 
		/// This method is useful when the chart's data is provided at runtime and is not available at design-time. This method is obsolete.  Please use <see cref="Infragistics.WebUI.UltraWebChart.UltraChart.SavePreset."/>
		/// </summary>
		/// <param name="component">The component that will be serialized to the file.</param>
		/// <param name="textWriter">The Text Writer object used to save the XML file.</param>
		/// <seealso cref="Infragistics.WebUI.UltraWebChart.UltraChart.SavePreset"/>
		[Obsolete("Please use SavePreset instead.", false)]
		public void SaveLayout(object component, TextWriter textWriter)
		{
			Infragistics.UltraChart.Resources.XmlPersist.Persist(component, textWriter);
		}
		
		/// <summary>
		/// Saves the data bound to the chart to an XML file using an XML Text Writer object.
		/// This method is useful when the chart's data is provided at runtime and is not available at design-time. This method is obsolete.  Please use <see cref="Infragistics.WebUI.UltraWebChart.UltraChart.SavePreset."/>
		/// </summary>
		/// <param name="component">The component that will be serialized to the file.</param>
		/// <param name="xmlW">The XML Text Writer object that will save the XML file.</param>
		/// <seealso cref="Infragistics.WebUI.UltraWebChart.UltraChart.SavePreset"/>
		[Obsolete("Please use SavePreset instead.", false)]
		public void SaveLayout(object component, XmlTextWriter xmlW)
		{
			Infragistics.UltraChart.Resources.XmlPersist.Persist(component, xmlW);
		}

		
		[Obsolete("Please use LoadPreset instead.", false)]
		public void LoadLayout(object component, string filePath)
		{
			Infragistics.UltraChart.Resources.XmlPersist.UnPersist(component, filePath);
		}
		/// <summary>
		/// Loads an XML file that contains a serialized data bound by the <b>Chart</b> and deserializes the object.  This method is obsolete.  Please use <see cref="Infragistics.WebUI.UltraWebChart.UltraChart.LoadPreset."/>
		/// </summary>
		/// <param name="component">The component that will be deserialized</param>
		/// <param name="streamReader">A <b>Stream Reader</b> object used to load the component.</param>
		/// <seealso cref="Infragistics.WebUI.UltraWebChart.UltraChart.LoadPreset"/>
		[Obsolete("Please use LoadPreset instead.", false)]
		public void LoadLayout(object component, StreamReader streamReader)
		{
			Infragistics.UltraChart.Resources.XmlPersist.UnPersist(component, streamReader);
		}
		/// <summary>
		/// Loads an XML file that contains a serialized <b>Chart</b> and deserializes the object. This method is obsolete.  Please use <see cref="Infragistics.WebUI.UltraWebChart.UltraChart.LoadPreset."/>
		/// </summary>
		/// <param name="component">The component that will be deserialized.</param>
		/// <param name="xmlW">An <b>XMl Text Reader</b> object used to load the component.</param>
		/// <seealso cref="Infragistics.WebUI.UltraWebChart.UltraChart.LoadPreset"/>
		[Obsolete("Please use LoadPreset instead.", false)]
		public void LoadLayout(object component, XmlTextReader xmlW)
		{
			Infragistics.UltraChart.Resources.XmlPersist.UnPersist(component, xmlW);
		}

		#endregion Persistence Layer

		#region Event support -- Data Invalid

		private bool ForceDesignMode
		{
			get
			{
				return this._ForceDesignMode;
			}
			set
			{
				this._ForceDesignMode = value;
			}
		}

		public bool IsDesignMode()
		{
			// The forced flag takes priority; otherwise the site's design mode is checked before
			// the control's own.
			if (this.ForceDesignMode == true)
			{
				return true;
			}
			if (this.Site != null)
			{
				if (this.Site.DesignMode)
				{
					return true;
				}
			}

			return this.DesignMode;
		}

		/// <summary>
		/// This method has been obsoleted.  Instead please use OnIvalidDataReceived.
		/// </summary>
		/// <param name="info">This method invokes all of the predefined delegates in the InvalidDataHandler property.</param>
		/// <seealso cref="Infragistics.WebUI.UltraWebChart.UltraChart.InvalidDataReceived"/>
		[Obsolete("Please use OnInvalidDataReceived instead.", false)]
		protected void OnInvalidData(string info)
		{			
			if (invalidDataHandler != null) invalidDataHandler(this, info);
		}

		/// <summary>
		/// Raises the invalid data notification when the data is not valid.
		/// </summary>
		/// <param name="validity">Boolean flag to indicate that you do / do not want to trigger the event</param>
		/// <param name="invalidMessage">This message appears when OnInvalidData() is called.</param>
		public void DataValidity(bool validity, string invalidMessage)
		{
			if (!validity)
			{
				OnInvalidData(invalidMessage);
			}
		}

		/// <summary>
		/// Raises the invalid data notifications when the data is not valid.
		/// </summary>
		/// <param name="validity">Boolean flag to indicate that you do/do not want to trigger the event.</param>
		/// <param name="invalidArgs">An object of the type ChartDataInvalidEventArgs.</param>
		public void DataValidity(bool validity, ChartDataInvalidEventArgs invalidArgs)
		{
			if (!validity)
			{
				// The legacy string handler fires first, then the typed event, with the same
				// message text.
				OnInvalidData(invalidArgs.Text);		
				OnInvalidDataReceived(invalidArgs);
			}
		}

		/// <summary>
		/// Fires when invalid data has been encountered by the charting data processor. 
		/// The ChartDataInvalidEventArgs parameter provides detailed information about invalid data.
		/// </summary>
		/// <remarks>This event is raised once for each invalid data point that is mapped to the chart.
		/// To handle the event, provide an event handler that accepts the parameters (object sender, ChartDataInvalidEventArgs e).</remarks>
		public event ChartDataInvalidEventHandler InvalidDataReceived;

		/// <summary>
		/// Handler that is invoked when an invalid data is received.
		/// </summary>
		/// <param name="e">Invalid data event information that is passed to the event handler.</param>
		protected void OnInvalidDataReceived(ChartDataInvalidEventArgs e)
		{			
			if (this.InvalidDataReceived != null) 
				this.InvalidDataReceived(this, e);
		}

		#endregion //Event support -- Data Invalid

		#region Event Support -- Fill Scene Graph

		/// <summary>
		/// Fires when a chart's scene graph object is created. The SceneGraph property of the FillSceneGraphEventArgs parameter
		/// will contain the unmanipulated scene graph object at the time this event is fired.
		/// </summary>
		public event FillSceneGraphEventHandler FillSceneGraph;

		void Infragistics.UltraChart.Resources.IChartComponent.OnFillSceneGraph(FillSceneGraphEventArgs e)
		{			
			if (this.FillSceneGraph != null) 
			{
				this.FillSceneGraph(this, e);
			}
		}



		#endregion //Event Support -- Fill Scene Graph

		#region Layers

		/// <summary>
		/// Reattaches every layer to the chart and invalidates the chart.
		/// </summary>
		public void InvalidateLayers()
		{
			// Every layer is pointed back to this chart's core and component before the redraw.
			// This is needed after the layer table is replaced through the Layer property.
			foreach (object key in chartCore.LayerHash.Keys)
			{
				((ILayer)chartCore.LayerHash[key]).ChartCore = chartCore;
				((ILayer)chartCore.LayerHash[key]).ChartComponent = this;
			}

			chartCore.Invalidate();
		}

		/// <summary>
		/// Gets or sets the table of layers used by the chart.
		/// </summary>
		[Browsable(false)]
		[LocalizedDescription("Web_SR_58")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Hashtable Layer
		{
			get { return chartCore.LayerHash; }
			set { chartCore.LayerHash = value; }
		}

		/// <summary>
		/// Gets or sets the keys of the user layers. A null value is ignored.
		/// </summary>
		[LocalizedCategory("Web_SR_1")]
		[LocalizedDescription("Web_SR_59")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable(false)]
		public string[] UserLayerIndex
		{
			get { return userLayerIndex; }
			set 
			{
				// A null array is ignored, so the previous keys stay in place.
				if (value != null)
				{
					userLayerIndex = value;
				}
			}
		}

		#endregion //Layers

		#region Event Support -- Chart Click

		/// <summary>
		/// Fires when a legend item or chart element is clicked. This event will not fire when the chart has 
		/// no primitives to check collision for. Primitives are not found when the chart has no data or the 
		/// chart element being clicked is not visible.
		/// </summary>
		public event ChartDataClickedEventHandler ChartDataClicked;

		/// <summary>
		/// Fires when a legend item or chart element is double clicked. 
		/// In a multi-pane scenario, this event will fire twice for every two clicks. This event will not fire when the chart has 
		/// no primitives to check collision for. Primitives are not found when the chart has no data or the 
		/// chart element being clicked is not visible.
		/// </summary>
		public event ChartDataClickedEventHandler ChartDataDoubleClicked;

		/// <summary>
		///  Raises one of two special posts : click and dblclick.
		/// </summary>
		/// <param name="eventArgument">Data received from special post.</param>
		public void RaisePostBackEvent(string eventArgument)
		{
			// Split the posted value into XValueIndex,YValueIndex, legendValue,strDataX, strDataY, mftItemFormat and the click type.
			string[] args = eventArgument.Split('&');

			// The posted argument is '&'-separated: [0] and [1] are the two indexes, [2] is the
			// legend value or a '|'-separated list, [3] and [4] are URL-encoded X and Y data, [5]
			// is the URL-encoded item format, and [6] is the optional click type. At least six
			// fields are needed, or the indexing below throws.
			int span1	= int.Parse(args[0]);
			int span2	= int.Parse(args[1]);

			string sDataX = this.Page.Server.UrlDecode(args[3]);
			string sDataY = this.Page.Server.UrlDecode(args[4]);
			string sMFT = this.Page.Server.UrlDecode(args[5]);
			
			// determine if legend, area, or row value


			int tagValue = -1;
			
			try
			{
				// A format field that is not an integer leaves tagValue at -1, so the legend value
				// is read from the first entry.
				tagValue = Int32.Parse(sMFT);
			}
			catch {}

			// First value is usually the Legend
			// If a Group Type is selected first value will not be the legend.
			double legendValue = 0;	
			int grouType = 0;

			switch(tagValue)
			{
				// Tag values 2 and 22 move the legend value to the second '|'-separated entry. For
				// example "a|3.5" with tag 2 gives a legend value of 3.5.
				case 2:
				case 22:
					grouType = 1;
					break;
			}

			if (args[2].IndexOf('|') > -1)
			{
			    string[] legends = args[2].Split('|');

				// If the list is shorter than the chosen index, or the entry is empty, the legend
				// value stays 0.
				if (legends.Length > grouType)
				{
					if (legends[grouType].Length > 0)
					{
                        // TryParse sets the value to 0 when the text does not parse, so bad legend
                        // text never throws here.
                        double.TryParse(legends[grouType], out legendValue);
					}
					else
					{
						legendValue = 0;
					}
				
				}

			}
			else
			{
				double.TryParse(args[2], out legendValue);
			}


			// A post with only six fields still parses, but raises neither event.
			if (args.Length > 6)
			{
				
				ChartDataEventArgs dataArgs = new ChartDataEventArgs(
					span1,span2,legendValue,sMFT ,sDataX,sDataY);

				// Only the exact strings "click" and "dblclick" raise an event; any other click
				// type is ignored.
				switch(args[6])
				{
					case "click":
						if (ChartDataClicked !=null)
							this.ChartDataClicked(this,dataArgs);	
						break;
					case "dblclick":
						if (ChartDataDoubleClicked!=null)
							this.ChartDataDoubleClicked(this,dataArgs);
						break;
					default:
						break;
				}
				
			}

			// After the events are raised, a saved X-axis item format string, if there is one, is
			// written back to the axis labels.
			if(classHashTable != null && classHashTable["Axis.X.Labels.ItemFormatString"]!=null){
                this.Axis.X.Labels.ItemFormatString = classHashTable["Axis.X.Labels.ItemFormatString"].ToString();
			}
		}

		#endregion //Event Support -- Chart Click

		#region Primitives, License and About

		/// <summary>
		/// Gets the primitives of the chart; the scroll scene when the scroll bar is enabled, otherwise the scene graph.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable(false),
		EditorBrowsable( EditorBrowsableState.Advanced )]
		public IProvidePrimitives Primitives
		{
			get
			{
				// When scrolling is enabled, the primitives come from the scroll scene rather than
				// the full scene graph.
				if (mEnableScrollBar)
				{
					return chartCore.ScrollScene;
				}

				return chartCore.SceneGraph;
			}
		}

		UltraLicense IUltraLicensedComponent.License
		{
			get { return license; }
		}

		/// <summary>
		/// Displays the About dialog at design time.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		DesignOnly(true),
		LocalizedDescription("Win_SR_32"),
		LocalizedCategory("Web_SR_1"),
		EditorBrowsable( EditorBrowsableState.Never ),
		ParenthesizePropertyName(true),
		Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.2238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public object About
		{
			get { return null; }
		}

		#endregion //Primitives, License and About

		#region ScrollBar Image

		/// <summary>
		/// Specifies an image to replace the three images that typically make-up
		/// a chart's vertical scroll bar.
		/// </summary>
		/// <remarks>NOTE: The standard image that ships with the control is a 48-pixel wide image made-up of three
		/// sixteen-pixel wide frames).</remarks>
		[LocalizedCategory("Web_SR_1")]
		[LocalizedDescription("Win_SR_41")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		EditorBrowsable( EditorBrowsableState.Never ),
		TypeConverter( typeof( System.Drawing.ImageConverter))]
		public System.Drawing.Bitmap ScrollBarImage
		{
			get
			{
				return chartCore.SkinImage;
			}
			set
			{
				chartCore.SkinImage = value;
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
		}

		/// <summary>
		/// Serializes the chart scroll-bar image if it has been overwritten by the user.
		/// </summary>
		/// <returns>A Bool that is true if the image has been overwritten.</returns>
		protected bool ShouldSerializeScrollBarImage()
		{
			return ( chartCore.SkinImage != null );
		}

		/// <summary>
		/// Overwrites the scroll bar image with its default image.
		/// </summary>
		public void ResetScrollBarImage()
		{
			// Setting null also invalidates the layer cache through the setter.
			ScrollBarImage = null;
		}

		#endregion

		#region Bind/Unbind data values for Web
        
		/// <summary>
		/// Gets or sets the DataSource object being bound to the Chart. The object that this property
		/// returns is a reference to the DataAppearance.DataSource object.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		]
		public override object	DataSource
		{
			get		{ return dataAppearance.DataSource; }
			set		{ dataAppearance.DataSource = value; }
		}
		
		/// <summary>
		/// Gets or sets the DataMember on the chart. The object that this property
		/// returns is a reference to the DataAppearance.DataMember object.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		]
		public override string			DataMember
		{
			get		{ return dataAppearance.DataMember; }
			set		{ dataAppearance.DataMember = value; }
		}
		
		/// <summary>
		/// Binds a data source to the chart.
		/// </summary>
		/// <remarks>After DataSource or DataMember properties are set, call DataBind() to bind it
		/// to the chart.</remarks>
		public void DataBind()
		{
			dataAppearance.DataBind();
		}

		#endregion

		#region ASP-specific serialization properties

		/// <summary>
		/// Specifies whether the chart should be generated using the loopback mechanism for scalability or ASP.NET scalability.
		/// </summary>
		/// <seealso cref="WebDeploymentScenario"/>
		[LocalizedCategory("Web_SR_1")]
		[LocalizedDescription("Web_SR_52")]
		[
		PersistenceMode( PersistenceMode.InnerProperty),
		TypeConverter( typeof(ExpandableObjectConverter)),				
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content)
		]
		public WebDeploymentScenario DeploymentScenario
		{
			get { return deploymentScenario; }
			set 
			{ 
				// Null is replaced with a new default scenario, so ShouldSerialize and Reset can
				// always use the field.
				if (value == null)
					value = new WebDeploymentScenario( this );
				deploymentScenario =  value; 
			}
		}

		/// <summary>
		/// Serializes the deployment to ASP.NET.
		/// </summary>
		/// <returns>A Bool that is true if serialized.</returns>
		protected bool ShouldSerializeDeploymentScenario()
		{
			return deploymentScenario.ShouldSerialize();
		}

		/// <summary>
		/// Resets the Web Deployment Scenario.
		/// </summary>
		public void ResetDeploymentScenario()
		{
			DeploymentScenario.Reset();
		}
		#endregion ASP-specific serialization properties
		
		#region Dispose

			
		protected override void OnUnload(EventArgs e)
		{
			// The license is disposed only once; the field is cleared so later unloads skip it.
			if (license != null)
			{
				license.Dispose();
				license = null;
			}

			base.OnUnload(e);
		}

		#endregion  //Dispose
	}

	#region Dummy DataBinding Implementation

	public partial class UltraChart
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DataBindMe	
		{			
			get { return false; }
			// Setting true raises DataBinding when there are handlers; the getter always returns
			// false, so the value is never kept.
			set { if (value && this.DataBinding != null) this.DataBinding(this, new EventArgs());}
		}
	
		public  event System.EventHandler DataBinding;
	}

	#endregion
}
