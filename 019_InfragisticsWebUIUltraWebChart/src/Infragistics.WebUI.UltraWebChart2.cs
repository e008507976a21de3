using System;
using Infragistics.Shared;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebChart;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.WebUI.UltraWebChart
{
	#region UltraChart

	/// <summary>
	/// Ultra Web Chart is a multi-purpose component that renders 
	/// charts utilizing various data representations, ranging from bar, pie, wall and line charts to scatter, radar and tri-state.
	/// </summary>
	public partial class UltraChart : DataBoundControl, Infragistics.UltraChart.Resources.IChartComponent, IPostBackEventHandler, IGetClientSideEvents, IProvideDesignTimeHtml, ISupportPresetSerialization, IUltraLicensedComponent
	{

		#region Properties

		#region ImagePipePageName

		[LocalizedDescription("Web_SR_64")]
		[LocalizedCategory("Web_SR_1")]
		public string ImagePipePageName
		{
			get { return imagePipePageName; }
			set { imagePipePageName = value; }
		}

		/// <summary>
		/// Determines whether the "imagePipePageName" property will be serialized for corresponding view state.
		/// </summary>
		/// <returns>A boolean value indicating whether the property will be serialized or not.</returns>
		protected bool ShouldSerializeImagePipePageName()
		{
			return this.imagePipePageName != "ImagePipe.aspx";
		}

		/// <summary>
		/// Resets the serialized "imagePipePageName" to its default value.
		/// </summary>
		public void ResetImagePipePageName()
		{
			this.imagePipePageName = "ImagePipe.aspx";
		}

		/// <summary>
		/// Determines whether the "imagePipePageName" property will be serialized for corresponding view state.
		/// </summary>
		/// <returns>A boolean value indicating whether the property will be serialized or not.</returns>
		protected bool ShouldSerializeImagePipeName()
		{
			return this.imagePipePageName != "ImagePipe.aspx";
		}

		#endregion ImagePipePageName

		#region Width

		/// <summary>
		/// Gets or sets the width of the chart.
		/// </summary>
		/// <value>The width of the chart.</value>
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "400px")]
		public override System.Web.UI.WebControls.Unit Width
		{
			get
			{
				// An empty width reads back as the default chart width. ShouldSerializeWidth
				// therefore treats an empty width as the default.
				if (base.Width.IsEmpty)
					return System.Web.UI.WebControls.Unit.Pixel(Infragistics.UltraChart.Resources.DefaultConstants.D_ChartSize.Width);
				return base.Width;
			}
			set
			{
				// Non-pixel units are stored as given. They update neither WidthInPix nor the
				// chart cache.
				if (value.Type != UnitType.Pixel)
				{
					base.Width = value;
					return;
				}
				// Unit.Empty reports Type Pixel, so it passes the first test. This check stops it
				// from setting WidthInPix to 0.
				if (value.IsEmpty == true)
				{
					base.Width = value;
					return;
				}

				// A fractional pixel value is cut to an int, so 250.7px becomes 250px.
				this.WidthInPix = (int)value.Value;
				base.Width = Unit.Pixel(WidthInPix);

				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate( Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		/// <summary>
		/// Determines whether the "Width" property will be serialized for corresponding view state.
		/// </summary>
		/// <returns>A boolean value indicating whether the property will be serialized or not.</returns>
		protected bool ShouldSerializeWidth()
		{
			return this.Width != Unit.Pixel( Infragistics.UltraChart.Resources.DefaultConstants.D_ChartSize.Width );
		}

		/// <summary>
		/// Resets the serialized "Width" to its default value.
		/// </summary>
		public void ResetWidth()
		{
			this.Width = Unit.Pixel( Infragistics.UltraChart.Resources.DefaultConstants.D_ChartSize.Width );
		}

		#endregion Width

		#region Height

		/// <summary>
		/// Gets or sets the height of the chart.
		/// </summary>
		/// <value>The height of the chart.</value>
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "300px")]
		public override System.Web.UI.WebControls.Unit Height
		{
			get
			{
				if (base.Height.IsEmpty)
					return System.Web.UI.WebControls.Unit.Pixel(Infragistics.UltraChart.Resources.DefaultConstants.D_ChartSize.Height);
				return base.Height;
			}
			set
			{
				// Same rules as the Width setter: non-pixel and empty units are stored as given,
				// and pixel values are cut to an int.
				if (value.Type != UnitType.Pixel)
				{
					base.Height = value;
					return;
				}
				if (value.IsEmpty == true)
				{
					base.Height = value;
					return;
				}
				HeightInPix = (int)value.Value;
				base.Height = Unit.Pixel(HeightInPix);
				((Infragistics.UltraChart.Resources.IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		/// <summary>
		/// Determines whether the "Height" property will be serialized for corresponding view state.
		/// </summary>
		/// <returns>A boolean value indicating whether the property will be serialized or not.</returns>
		protected bool ShouldSerializeHeight()
		{
			// The test uses the Height property itself, so non-pixel units are compared as well.
			return this.Height != Unit.Pixel( Infragistics.UltraChart.Resources.DefaultConstants.D_ChartSize.Height );
		}

		/// <summary>
		/// Resets the serialized "Height" to its default value.
		/// </summary>
		public void ResetHeight()
		{
			this.Height = Unit.Pixel( Infragistics.UltraChart.Resources.DefaultConstants.D_ChartSize.Height );
		}

		#endregion Height

		#region LabelHash

		[DefaultValue(null), Browsable(false)]
		[LocalizedDescription("Web_SR_5")]
		[LocalizedCategory("Web_SR_1")]
		public Hashtable LabelHash
		{
			get { return chartCore.LabelHash; }
			set { chartCore.LabelHash = value; }
		}

		#endregion LabelHash

		#region ChartType

		/// <summary>
		/// Gets or sets the type of the chart to draw.
		/// </summary>
		/// <value>The type of the chart to draw.</value>
		[Editor("Infragistics.UltraChart.Design.ChartTypeEditor, " + PublicAssemblyInfo.InfragisticsAssemblyWebChartDesign, "System.Drawing.Design.UITypeEditor, System.Drawing")]
		[LocalizedDescription("Web_SR_6")]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedCategory("Web_SR_1")]
		public Infragistics.UltraChart.Shared.Styles.ChartType ChartType
		{
			get { return chartCore.ChartType; }

			set
			{

				// Only the listed chart types are accepted. Any other value, including an
				// undefined numeric cast, throws before any state changes.
				switch (value)
				{
					case Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.BarChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.AreaChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.LineChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.PieChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.BubbleChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.HeatMapChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.BarChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.AreaChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.LineChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.HeatMapChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.PieChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.CandleChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.StackBarChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.StackColumnChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DColumnChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DBarChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.RadarChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.SplineChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.SplineAreaChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.ColumnLineChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.ScatterLineChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.StepLineChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.StepAreaChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.GanttChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.PolarChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.ParetoChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.StackAreaChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.StackLineChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.StackSplineChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.StackSplineAreaChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.Composite:
					case Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.CylinderStackColumnChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.CylinderStackBarChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.CylinderColumnChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.CylinderBarChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.BoxChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.ProbabilityChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.PointChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.BubbleChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.FunnelChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.FunnelChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.PyramidChart:
					case Infragistics.UltraChart.Shared.Styles.ChartType.PyramidChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.ConeChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.SplineChart3D:
					case Infragistics.UltraChart.Shared.Styles.ChartType.SplineAreaChart3D:
                    case Infragistics.UltraChart.Shared.Styles.ChartType.HistogramChart:
                    case Infragistics.UltraChart.Shared.Styles.ChartType.TreeMapChart:
						break;

					default:
						throw new ArgumentException("Your values should only be from the enum from ChartType");
				}
				chartType = value;
				// The core must have its new type before GetChartLayer is called, so the cached
				// layer matches that type.
				chartCore.ChartType = value;
				this.chartLayer = this.chartCore.GetChartLayer();

                this.InitializeChartTypeAppearance(value);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
				//Reset the breakStackLine matrix. First to the unit matrix then to possible dameson.
				stackXform.unit();
				// The matrix is reset to unit above before this scale. Setting the type again
				// therefore starts fresh and does not compound the 0.25 factor.
				if (value == Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DBarChart)
					stackXform.scale(1.0f, 0.25f, 1f);
				if (value == Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DColumnChart)
					stackXform.scale(0.25f, 1.0f, 1f);

				// The event is raised only after the core, layer, cache and matrix are all
				// updated, so handlers see the new type in effect.
				if (chartTypeChangedHandler != null)
					chartTypeChangedHandler(this, new EventArgs());
				this.OnUpdated();
            }
        }

		/// <summary>
		/// Determines whether the "ChartType" property will be serialized for corresponding view state.
		/// </summary>
		/// <returns>A boolean value indicating whether the property will be serialized or not.</returns>
		protected bool ShouldSerializeChartType()
		{
			return this.ChartType != Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart;
		}

		/// <summary>
		/// Resets the serialized "ChartType" to its default value.
		/// </summary>
		public void ResetChartType()
		{
			this.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart;
		}

		#endregion ChartType

		#region NewColumnLineChart

		/// <summary>
		/// Gets or sets a ColumnLineChartAppearance instance which encapsulates the appearance settings for Column-Line charts.
		/// </summary>
		/// <value>The appearance settings for Column-Line charts.</value>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[LocalizedDescription("ColumnLineChart")]
		[LocalizedCategory("Web_SR_1")]
		public Infragistics.UltraChart.Resources.Appearance.ColumnLineChartAppearance ColumnLineChart
		{
			get
			{
				// Slot 23 of the appearance array holds the column-line settings. The setter
				// writes the same slot.
				return (Infragistics.UltraChart.Resources.Appearance.ColumnLineChartAppearance)(chartTypeAppearance[23]);
			}

			set
			{
				// A null is swapped for a fresh appearance, so the getter never returns null.
				// ResetColumnLineChart relies on this.
				if (value == null)
					value = new ColumnLineChartAppearance(this);
				chartTypeAppearance[23] = value;
				// The stored appearance is bound to this chart, whether it was passed in or
				// created above.
				chartTypeAppearance[23].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		/// <summary>
		/// Determines whether the "ColumnLineChart" property will be serialized for corresponding view state.
		/// </summary>
		/// <returns>A boolean value indicating whether the property will be serialized or not.</returns>
		protected bool ShouldSerializeColumnLineChart()
		{
			return this.ColumnLineChart.ShouldSerialize();
		}

		/// <summary>
		/// Resets the serialized "ColumnLineChart" to its default value.
		/// </summary>
		public void ResetColumnLineChart()
		{
			this.ColumnLineChart = null;
		}

		#endregion NewColumnLineChart

		#region NewScatterLineChart

		/// <summary>
		/// Gets or sets the ScatterLineAppearance instance which encapsulates the appearance settings for Scatter-line charts.
		/// </summary>
		/// <value>The appearance settings for Scatter-line charts.</value>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[LocalizedDescription("ScatterLineChartAppearance")]
		[LocalizedCategory("Web_SR_1")]
		public Infragistics.UltraChart.Resources.Appearance.ScatterLineAppearance ScatterLineChart
		{
			get
			{
				// Slot 24 holds the scatter-line settings, written by the setter below.
				return (Infragistics.UltraChart.Resources.Appearance.ScatterLineAppearance)(chartTypeAppearance[24]);
			}

			set
			{
				// A null is swapped for a fresh appearance, so the getter never returns null.
				// ResetScatterLineChart relies on this.
				if (value == null)
					value = new ScatterLineAppearance(this);
				chartTypeAppearance[24] = value;
				chartTypeAppearance[24].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		/// <summary>
		/// Determines whether the "ScatterLineChart" property will be serialized for corresponding view state.
		/// </summary>
		/// <returns>A boolean value indicating whether the property will be serialized or not.</returns>
		protected bool ShouldSerializeScatterLineChart()
		{
			return this.ScatterLineChart.ShouldSerialize();
		}

		/// <summary>
		/// Resets the serialized "ScatterLineChart" to its default value.
		/// </summary>
		public void ResetScatterLineChart()
		{
			this.ScatterLineChart = null;
		}

		#endregion NewScatterLineChart

		#region ChartType Helpers

		/// <summary>
		/// True only for these six types. Other types with 3D in their names, such as the cylinder,
		/// doughnut 3D and funnel 3D types, return false.
		/// </summary>
		private bool Is3D(Infragistics.UltraChart.Shared.Styles.ChartType typ)
		{
			switch (typ)
			{
				case Infragistics.UltraChart.Shared.Styles.ChartType.BarChart3D:
				case Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart3D:
				case Infragistics.UltraChart.Shared.Styles.ChartType.AreaChart3D:
				case Infragistics.UltraChart.Shared.Styles.ChartType.LineChart3D:
				case Infragistics.UltraChart.Shared.Styles.ChartType.HeatMapChart3D:
				case Infragistics.UltraChart.Shared.Styles.ChartType.PieChart3D:
					return true;
				default:
					return false;
			}
		}

		private void InitializeChartTypeAppearance(Infragistics.UltraChart.Shared.Styles.ChartType type)
		{
			UpdateComponentDesigner();
		}

		#endregion ChartType Helpers

		#region Transform3D

		/// <summary>
		/// Indicates the View3D Resources to be used when rendering chart.
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.View3DEditor, " + PublicAssemblyInfo.InfragisticsAssemblyWebChartDesign, "System.Drawing.Design.UITypeEditor, System.Drawing")]
		[DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true), TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[LocalizedDescription("Web_SR_7")]
		[LocalizedCategory("Web_SR_1")]
		public Infragistics.UltraChart.Resources.Appearance.View3DAppearance Transform3D
		{
			get
			{
				return this.view3dAppearance;
			}

			set
			{
				// Unlike the chart-type appearances, null is stored as given here. SetComponent is
				// skipped for null.
				this.view3dAppearance = value;
				if (value != null)
					value.SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}

		}

		/// <summary>
		/// Determines whether the "Transform3D" property will be serialized for corresponding view state.
		/// </summary>
		/// <returns>A boolean value indicating whether the property will be serialized or not.</returns>
		protected bool ShouldSerializeTransform3D()
		{
			return this.view3dAppearance.ShouldSerialize();
		}

		/// <summary>
		/// Resets the serialized "Transform3D" to its default value.
		/// </summary>
		public void ResetTransform3D()
		{
			// Reset writes the field directly with a new instance bound to this chart, then
			// invalidates the layer cache.
			this.view3dAppearance = new View3DAppearance(this);
			((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
		}

		#endregion Transform3D

		#region "Base" Properties Update

		/// <summary>
		/// Obtains the border style of the UltraChart.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		}

		#endregion "Base" Properties Update

		#endregion Properties

		#region Tooltips Related
		/// <summary>
		/// Widens a grid rectangle so it also covers the horizontal extent of the X and X2 axis
		/// labels in the scroll scene. The right edge is then capped at the chart width.
		/// </summary>
		private System.Drawing.Rectangle InflateScrollGridLayerWithGridLabelsPositions(System.Drawing.Rectangle rect)
		{
			Infragistics.UltraChart.Core.Layers.Axis axisX = (Infragistics.UltraChart.Core.Layers.Axis)ChartCore.GetChartLayer().Grid["X"];
			Infragistics.UltraChart.Core.Layers.Axis axisX2 = (Infragistics.UltraChart.Core.Layers.Axis)ChartCore.GetChartLayer().Grid["X2"];

			// When neither X nor X2 labels are visible, the rectangle is returned unchanged.
			if (!((AxisAppearance)chartCore.ChartComponent.GetChartAppearance(Infragistics.UltraChart.Resources.Appearance.ChartAppearanceTypes.AxisX)).Labels.Visible
				&& !((AxisAppearance)chartCore.ChartComponent.GetChartAppearance(Infragistics.UltraChart.Resources.Appearance.ChartAppearanceTypes.AxisX2)).Labels.Visible)
				return rect;

			foreach(Infragistics.UltraChart.Core.Primitives.Primitive prim in chartCore.ScrollScene)
			{
				// Labels are matched to the X or X2 axis by the prefix of their primitive path.
				if(prim is Infragistics.UltraChart.Core.Primitives.Text
					&& prim.Path != null
					&& (prim.Path.StartsWith(axisX.Path)
					|| prim.Path.StartsWith(axisX2.Path))
					)
				{
					Infragistics.UltraChart.Core.Primitives.Text textPrim = ((Infragistics.UltraChart.Core.Primitives.Text)prim);
					// Labels of 1 pixel or less in either direction are ignored.
					if (textPrim.bounds.Width > 1 && textPrim.bounds.Height > 1)
					{
						System.Drawing.Point[] innerLable;
						// Labels at angles such as 0, 90, -90 or 180 take the unrotated branch.
						// Only custom orientations at other angles are rotated point by point.
						if( textPrim.labelStyle.Orientation == Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom &&
							Math.Abs(textPrim.labelStyle.RotationAngle) % 90 != 0 )
						{
							System.Drawing.Rectangle rc = textPrim.bounds;
							innerLable = new Point[]
							{
								new Point(rc.Left, rc.Top),
								new Point(rc.Right, rc.Top),
								new Point(rc.Left, rc.Bottom),
								new Point(rc.Right, rc.Bottom)
							};
							int angle = textPrim.labelStyle.RotationAngle;
							Point origin = new Point();
							// With no explicit rotation origin, the label turns about the centre
							// of its bounds.
							if ( textPrim.RotationOrigin.IsEmpty )
							{
								origin.X = rc.Location.X + rc.Width / 2;
								origin.Y = rc.Location.Y + rc.Height / 2;
							}
							else
							{
								origin.X = textPrim.RotationOrigin.X;
								origin.Y = textPrim.RotationOrigin.Y;
							}
							using( System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix() )
							{
								// Rotation comes first and the Dx/Dy offset second, both appended,
								// so the offset is applied in page axes and is not turned with the
								// label.
								matrix.RotateAt( -angle, new Point( origin.X, origin.Y ), System.Drawing.Drawing2D.MatrixOrder.Append );
								matrix.Translate(textPrim.labelStyle.Dx, textPrim.labelStyle.Dy, System.Drawing.Drawing2D.MatrixOrder.Append);
								matrix.TransformPoints(innerLable);
							}
						}
						else
						{
							System.Drawing.Rectangle bounds = textPrim.bounds;
							int deflationAmount = 0;


							System.Drawing.SizeF gridLableSize =  Infragistics.UltraChart.Core.Util.Platform.GetLabelSizePixels(
								textPrim.GetTextString(), textPrim.labelStyle,  textPrim.labelStyle.Font, Rectangle.Empty);


							// This shrinks the bounds to the measured text width, evenly on both
							// sides. Bounds 100 wide with text 61.3 wide give ceil(38.7) = 39, and
							// Inflate(-19, 0) leaves a width of 62.
							deflationAmount = Convert.ToInt32(Math.Ceiling((float)(bounds.Width - gridLableSize.Width)));
							bounds.Inflate(-deflationAmount / 2, 0);
							innerLable = new Point[]{
																			   new Point(bounds.Left, bounds.Top),
																			   new Point( bounds.Right, bounds.Top ),
																			   new Point(bounds.Left, bounds.Bottom),
																			   new Point(bounds.Right, bounds.Bottom)};
						}
						// Only the horizontal extent grows to take in each label corner. Y and
						// Height are never changed.
						foreach (Point point in innerLable)
						{
							if (point.X < rect.X)
							{
								int width = rect.X - point.X;
								rect.X = point.X;
								rect.Width += width;
							}
							else if (point.X > rect.Right)
								rect.Width += point.X - rect.Right;
						}
					}
				}

			}

			// Ensure that the grid width does not exceed the chart bounds
			if (rect.Right > chartCore.newWidth)
				rect.Width -= rect.Right - chartCore.newWidth;
			return rect;
		}

		private Color GetControlColor(CssStyleCollection style, System.Web.UI.AttributeCollection attributes)
		{
			// Keys are compared without regard to case. A background-color style wins over a
			// bgcolor attribute. Color.Empty means neither was found.
			foreach (string key in style.Keys)
				if (key.ToLower() == "background-color")
					return ColorTranslator.FromHtml(style[key]);
			foreach (string key in attributes.Keys)
				if (key.ToLower() == "bgcolor")
					return ColorTranslator.FromHtml(attributes[key]);
			return Color.Empty;
		}

		// Retrieve the background color of the first ancestor
		// with a useable background color
		private Color GetParentBackColor()
		{
			Color backColor = Color.Empty;

			// The walk stops at the first ancestor that gives a non-empty color. Controls that are
			// neither WebControl nor HtmlControl are passed over. The result is Color.Empty when
			// no ancestor gives a color.
			for (Control parent = this.Parent; parent != null && backColor == Color.Empty; parent = parent.Parent)
			{
				if (parent is WebControl)
				{
					WebControl parentControl = (WebControl)parent;
					// A transparent BackColor counts as unset, so the control's style and bgcolor
					// attribute are checked instead.
					if (parentControl.BackColor != Color.Empty && parentControl.BackColor != Color.Transparent)
						backColor = parentControl.BackColor;
					else
						backColor = GetControlColor(parentControl.Style, parentControl.Attributes);
				}
				else if (parent is HtmlControl)
				{
					HtmlControl parentControl = (HtmlControl)parent;
					backColor = GetControlColor(parentControl.Style, parentControl.Attributes);
				}
			}
			return backColor;
		}

		private string GetLayerEventData()
		{
			System.Text.StringBuilder sb = new StringBuilder("var ED = new Array();\n");

			int count = 0;

			for(int i=0; i<map.Count; i++)
			{
				Infragistics.UltraChart.Core.Primitives.Primitive prim =
					(Infragistics.UltraChart.Core.Primitives.Primitive)((Infragistics.UltraChart.Render.ActiveImage.CIMShape)map[i]).Value;

				// Only primitives that support hit testing and carry a value get an entry. The ED
				// and TD tables can therefore hold different counts.
				if (prim != null && (prim.Caps & Infragistics.UltraChart.Core.Primitives.PCaps.HitTest) != 0 && prim.Value != null)
				{
					count++; // count of map shape with value property

					Infragistics.UltraChart.Shared.Events.ChartDataEventArgs cde = chartCore.GetChartInfoFromPrimitive(prim);

					// The key is LayerID, then an optional Pareto or Gantt marker, then
					// "_row_column". GetLayerTooltipData builds keys the same way, so a change
					// here must be made there too. For a Gantt primitive with TIME_ENTRY_INDEX 4,
					// row 1 and column 2, the key is LayerID + "-4_1_2".
					sb.Append("ED[\"");
					// The layer ID is JavaScript-encoded here because it sits inside a quoted
					// script key.
					sb.Append(System.Web.HttpUtility.JavaScriptStringEncode(prim.Layer.LayerID));
					switch (prim.Chart)
					{
						case Infragistics.UltraChart.Shared.Styles.ChartType.ParetoChart:
							// A Pareto chart can give a data point and a box the same row and
							// column. The "P" or "B" marker keeps their keys apart.
							if(prim is Infragistics.UltraChart.Core.Primitives.DataPoint)
								sb.Append("P");
							else if(prim is Infragistics.UltraChart.Core.Primitives.Box)
								sb.Append("B");
							break;

						case Infragistics.UltraChart.Shared.Styles.ChartType.GanttChart:
							// Every Gantt primitive that reaches this line must carry the
							// TIME_ENTRY_INDEX tag, or the ToString call throws.
							sb.Append( "-" + prim.Tags["TIME_ENTRY_INDEX"].ToString() );
							break;
					}
					sb.Append("_");
					sb.Append(prim.Row);
					sb.Append("_");
					sb.Append(prim.Column);
	
					// The value holds six fields split by "&": row, column, value(s), row label,
					// column label and layer ID. The labels and the layer ID are URL-encoded so
					// that an "&" inside them cannot split a field.
					sb.Append("\"] = \"");
					sb.Append(prim.Row);
					sb.Append("&");
					sb.Append(prim.Column);
					sb.Append("&");

					// In case of multiple values
					// Prepare the values from event data and pass them to the client
					System.Array arr = prim.Value as System.Array;
					// An array value is written as its items joined by "|", with no trailing
					// separator. Items [2, 5] give "2|5".
					if (arr != null)
					{
						ArrayList j = new ArrayList(arr);
						System.Int32 nLen = j.Count;
						for (int v = 0; v < nLen; ++v)
						{
							// GetDataValue(...) doesnt't return 
							// exactly the same values as chart displays - it is approximately, so display all the values.
							sb.Append(j[v]);
							if (v != nLen - 1) sb.Append("|");
						}
					}
					else
					{
						sb.Append(prim.Value);
					}

					sb.Append("&");

					sb.Append(System.Web.HttpUtility.UrlEncode(cde.RowLabel));
					sb.Append("&");
					sb.Append(System.Web.HttpUtility.UrlEncode(cde.ColumnLabel));
					sb.Append("&");

					sb.Append(System.Web.HttpUtility.UrlEncode(prim.Layer.LayerID));
					sb.Append("\";\n");
				}
			}

			// The count is only known after the loop, so it is spliced in afterwards. Index 19 is
			// the position just after "new Array(" in the 22-character prefix, so 3 shapes give
			// "var ED = new Array(3);". Changing the prefix text moves that position.
			sb.Insert(19, count); // put the actual count of map shapes having value into the array constructor
			return sb.ToString();
		}


		private string GetChartSpecificTooltipFormat(Infragistics.UltraChart.Shared.Styles.ChartType chart, 
			Infragistics.UltraChart.Core.Primitives.Primitive prim)
		{
			string labelFormat = tooltipAppearance.FormatString;
			// A composite chart takes its tooltip format from the chart type of the primitive
			// itself.
			if (chart == Infragistics.UltraChart.Shared.Styles.ChartType.Composite )
				chart = prim.Chart;
			// Types not listed keep the format string unchanged.
			switch (chart)
			{
				case Infragistics.UltraChart.Shared.Styles.ChartType.AreaChart:
				case Infragistics.UltraChart.Shared.Styles.ChartType.SplineAreaChart:
					labelFormat = DrawAreaSpecificToolTips(labelFormat, prim);
					break;
				case Infragistics.UltraChart.Shared.Styles.ChartType.BubbleChart:
					labelFormat = DrawBubbleSpecificToolTips(labelFormat, prim);
					break;
				case Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart:
				case Infragistics.UltraChart.Shared.Styles.ChartType.ProbabilityChart:
					labelFormat = DrawScatterSpecificToolTips(labelFormat, prim);
					break;
				case Infragistics.UltraChart.Shared.Styles.ChartType.PieChart:
				case Infragistics.UltraChart.Shared.Styles.ChartType.PieChart3D:
				case Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart3D:
					labelFormat = Infragistics.UltraChart.Core.Layers.TooltipLayer.DoMultiValueLabellingForPieChartsToolTips(this.chartCore, labelFormat, prim);
					break;
				case Infragistics.UltraChart.Shared.Styles.ChartType.HeatMapChart:
					labelFormat = DrawHeatMapSpecificToolTips(labelFormat, prim);
					break;
				case Infragistics.UltraChart.Shared.Styles.ChartType.FunnelChart:
				case Infragistics.UltraChart.Shared.Styles.ChartType.FunnelChart3D:
				case Infragistics.UltraChart.Shared.Styles.ChartType.PyramidChart:
				case Infragistics.UltraChart.Shared.Styles.ChartType.PyramidChart3D:
				case Infragistics.UltraChart.Shared.Styles.ChartType.ConeChart3D:
					labelFormat = Infragistics.UltraChart.Core.Layers.TooltipLayer.DoMultiValueLabellingForFunnelChartsTooltips(this.chartCore, labelFormat, prim);
					break;
				case Infragistics.UltraChart.Shared.Styles.ChartType.GanttChart:
					labelFormat = DrawGanttSpecificToolTips(labelFormat, prim);
					break;
			}

			// Keywords are replaced last, after the chart-specific steps have rewritten the
			// format.
			return Infragistics.UltraChart.Core.Util.LabelFormatter.replaceKeywords(chartCore.Environment, labelFormat);
		}

		private string GetLayerTooltipData()
		{
			System.Text.StringBuilder sb = new StringBuilder("var TD = new Array();\n");

			int count = 0;

			for(int i=0; i<map.Count; i++)
			{
				Infragistics.UltraChart.Core.Primitives.Primitive prim =
					(Infragistics.UltraChart.Core.Primitives.Primitive)((Infragistics.UltraChart.Render.ActiveImage.CIMShape)map[i]).Value;

				// Only primitives with tooltip capability and a non-null value get an entry.
				if (prim != null && (prim.Caps & Infragistics.UltraChart.Core.Primitives.PCaps.Tooltip) != 0 && prim.Value != null)
				{
					string toolTip = Infragistics.UltraChart.Core.Layers.TooltipLayer.GetTooltip( ChartCore, this, prim, Tooltips.FormatString );
					// Line breaks become <BR> before JavaScript encoding, so a multi-line tooltip
					// still shows its breaks in HTML.
					toolTip = toolTip.Replace("\r\n", "<BR>").Replace("\r", "<BR>").Replace("\n", "<BR>");
					count++; // count of map shapes having value

					sb.Append("TD[\"");
					sb.Append(System.Web.HttpUtility.JavaScriptStringEncode(prim.Layer.LayerID));
					switch (prim.Chart)
					{
						case Infragistics.UltraChart.Shared.Styles.ChartType.ParetoChart:
							if(prim is Infragistics.UltraChart.Core.Primitives.DataPoint)
								sb.Append("P");
							else if(prim is Infragistics.UltraChart.Core.Primitives.Box)
								sb.Append("B");
							break;

						case Infragistics.UltraChart.Shared.Styles.ChartType.GanttChart:
							sb.Append( "-" + prim.Tags["TIME_ENTRY_INDEX"].ToString() );
							break;
					}
					sb.Append("_");
					sb.Append(prim.Row);
					sb.Append("_");
					sb.Append(prim.Column);
					sb.Append("\"] = \"");
					sb.Append(System.Web.HttpUtility.JavaScriptStringEncode(toolTip));
					sb.Append("\";\n");
				}
			}

			// Same splice as in GetLayerEventData. The prefix "var TD = new Array();\n" has the
			// same length as the ED prefix, so index 19 again falls just inside the parentheses.
			sb.Insert(19, count); // put the actual count of map shapes having value into the array constructor
			return sb.ToString();
		}
		#endregion
	}

	#endregion
}
