/*
 * Renders the chart control's HTML output for one request. First it picks a scroll mode and a
 * 2D/3D flag from the chart type, and builds client event masks and listener script. It then draws
 * the chart as SVG, Flash or bitmap images and stores the result on disk or in session. Finally it
 * fills a Hashtable of "{$name}" placeholders and substitutes it into resource string templates to
 * produce the markup and startup script. The control's width and height must be applied to the
 * chart core before drawing, and the scroll pass must run before the image branch tests its
 * result. The placeholder table is shared across all stages and only read at the very end.
 */
namespace Infragistics.WebUI.UltraWebChart {
	#region Using directives
	
	using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.IO;
    using System.Data;
    using System.Web.UI;
    using System.Web;



    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Base;
    using Infragistics.WebUI.WebDataInput;
	using Infragistics.Shared;

	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Core.Util;
	using Infragistics.UltraChart.RenderCore;
	using Infragistics.UltraChart.Core.Layers;
    using Infragistics.UltraChart.Core.Graphics;
    using Infragistics.UltraChart.Core.Style;

	using Infragistics.UltraChart.Shared.Events;
	using Infragistics.UltraChart.Shared.Styles;

	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Data.Selections;
	using Infragistics.UltraChart.Data.Serialization;
	using Infragistics.UltraChart.Data.Services;
	using Infragistics.UltraChart.Data.Services.Renderer;

	using Infragistics.UltraChart.Core;

	using Infragistics.UltraChart.Serialization;

	using Infragistics.UltraChart.Shared.Styles.LineStyles;

	using Infragistics.UltraChart.Core.Util.Sampling;

	using Infragistics.WebUI.Design;
	using System.Text;
	using System.Web.UI.WebControls;
	using Infragistics.Design.Chart;
	using Infragistics.UltraChart.Design;
	using Infragistics.WebUI.Util.Serialization;
    using Infragistics.UltraChart.Render.ActiveImage;
	using Infragistics.UltraChart.Render;
	using Infragistics.WebUI.Shared.Util;
	using Infragistics.UltraChart.Shared.Exceptions;
    using Infragistics.UltraChart.Core.Style.Enums;
	#endregion

	/// <summary>
	/// UltraChart provides support to render a static image that is populated from data. 
	/// Its properties are structured in a way that you can customize the look of chart to a great extent.
	/// You can control the colors, palette of colors. You can have control over
	/// tickmarks, labels, axes, appearance of backgrouns images and
	/// placement of legends. You have complete flexibility to specify your
	/// chart's physical dimensions.
	/// </summary>
	public partial class UltraChart : System.Web.UI.WebControls.DataBoundControl, IChartComponent, IPostBackEventHandler, IGetClientSideEvents, IProvideDesignTimeHtml, ISupportPresetSerialization,  Infragistics.Shared.IUltraLicensedComponent
	{
        /// <summary>
		/// Writes the content in HTML form to the client.
		/// </summary>
		/// <param name="output">The produced output that needs to be written to the client.</param>
        protected override void Render(HtmlTextWriter output)
        {
			// Scroll modes kept in chartCore.ScrollType; the branches below use "ScrollType <
			// ScrollNone" to mean some kind of scrolling (vertical, horizontal or both) is set.
			const int ScrollVertical = 0;
			const int ScrollHorizontal = 1;
			const int ScrollBoth = 2;
			const int ScrollNone = 3;

			//if control is being rendered, then increment counter
			this.RenderCount++;
			// A page hosted by a designer gets static design-time HTML instead of a drawn chart,
			// and nothing else in this method runs.
			if (this.Page != null)
			{
				if (this.Page.Site != null && this.Page.Site.DesignMode)
				{
					output.Write(GetDesignTimeHtml());
					return ;
				}
			}

			// Flags for SVG and Flash; only when both are false does the bitmap branch run, which
			// is the only branch with scroll bars and image maps.
			bool svg = this.deploymentScenario.RenderingType == RenderingType.Svg;
			bool flash = this.deploymentScenario.RenderingType == RenderingType.Flash;

            // Sizes the chart core in pixels before any scroll decision or drawing, so every later
            // layout bound comes from this size.
            this.chartCore.SetSize(WidthInPix, HeightInPix);

            // Holds every "{$key}" placeholder and its value; it is substituted into the resource
            // templates only after all branches have filled it.
            System.Collections.Hashtable copyHash = new System.Collections.Hashtable();

			// Colons are not valid in the script identifiers built from this id, so a ClientID
			// such as "ctl00:Chart1" becomes "ctl00_Chart1".
			copyHash["{$id}"] = this.ClientID.Replace(":", "_");
			string uniqueIDescaped = copyHash["{$id}"] as string;
			// Falls back to an empty string so the listener lines and script keys built from this
			// id never concatenate a null.
			if (uniqueIDescaped == null)
			{
				uniqueIDescaped = "";
			}

			// A per-render token sent as the KxRx query value and handed to KeyIntoSession.
			// randomizer.Next(100, 10000) returns 100 through 9999, so a draw of 4821 gives
			// "0x04821".
			string unique_random_filepath = "0x0";
			unique_random_filepath += randomizer.Next(100, 10000);

			// this is needed in case the control
			// is running on a Section508 required system..
			if (this._Section508Compliant)
			{
				// Fills the accessibility placeholders from the Section508 settings so the
				// templates emit alt, title and long description text.
				copyHash["{$AltAttribute}"] = this._Section508.ChartImage.AltAttribute;
				copyHash["{$DescriptionLinkTag}"] = this._Section508.ChartImage.DescriptionLinkTag;
				copyHash["{$LongDescAttribute}"] = this._Section508.ChartImage.LongDescAttribute;
				copyHash["{$TitleAttribute}"] = this._Section508.ChartImage.TitleAttribute;
				copyHash["{$crossAltV}"] = this._Section508.ChartMisc.CrossHairVerticalAltAttribute;
				copyHash["{$crossAltH}"] = this._Section508.ChartMisc.CrossHairHorizontalAltAttribute;
				copyHash["{$scrollImageAlt}"] = this._Section508.ChartImage.ScrollImageAltAttribute;
			}
			else
			{
				// The same placeholders are set to empty strings so that the template markers are
				// replaced with nothing rather than left in the output.
				copyHash["{$AltAttribute}"] = "";
				copyHash["{$DescriptionLinkTag}"] = "";
				copyHash["{$LongDescAttribute}"] = "";
				copyHash["{$TitleAttribute}"] = "";
				copyHash["{$crossAltV}"] = "";
				copyHash["{$crossAltH}"] = "";
				copyHash["{$scrollImageAlt}"] = "";
			}

            // Scroll direction is chosen only for bitmap rendering: column-like and line-like
            // types scroll vertically, bar and Gantt types scroll horizontally, and every other
            // type gets no scrolling. SVG and Flash leave ScrollType as it was.
            if (this.DeploymentScenario.RenderingType == RenderingType.Image)
            {
                switch (this.ChartType)
                {
                    case ChartType.ColumnChart:
                    case ChartType.AreaChart:
                    case ChartType.LineChart:
                    case ChartType.CandleChart:
					case ChartType.StackColumnChart:
                    case ChartType.SplineChart:
                    case ChartType.SplineAreaChart:
                    case ChartType.ColumnLineChart:
					case ChartType.ScatterLineChart:
					case ChartType.StepLineChart:
					case ChartType.StepAreaChart:
					case ChartType.ParetoChart:
					case ChartType.StackAreaChart:
					case ChartType.StackLineChart:
					case ChartType.StackSplineChart:
					case ChartType.StackSplineAreaChart:
                    case ChartType.BoxChart:
						{
							this.chartCore.ScrollType = ScrollVertical;
							break;
						}
                    case ChartType.BarChart:
					case ChartType.StackBarChart:
					case ChartType.GanttChart:
						{
							this.chartCore.ScrollType = ScrollHorizontal;
							break;
						}
                    default:
                        {
                            this.chartCore.ScrollType = ScrollNone;
                            break;
                        }
                }
            }

            // b2D is false for pie, doughnut, funnel, pyramid, radar, tree map and every 3D type.
            // Further down it only gates the client crosshair, so those types never enable it.
            bool b2D;
            switch (this.ChartType)
            {
                case ChartType.PieChart:
                case ChartType.BarChart3D:
                case ChartType.ColumnChart3D:
                case ChartType.AreaChart3D:
                case ChartType.LineChart3D:
                case ChartType.HeatMapChart3D:

                case ChartType.PieChart3D:
                case ChartType.Stack3DColumnChart:
                case ChartType.Stack3DBarChart:
				case ChartType.RadarChart:

				case ChartType.DoughnutChart:
				case ChartType.DoughnutChart3D:
				case ChartType.CylinderStackColumnChart3D:
				case ChartType.CylinderStackBarChart3D:
				case ChartType.CylinderColumnChart3D:
				case ChartType.CylinderBarChart3D:
				case ChartType.BubbleChart3D:

				case ChartType.FunnelChart:
				case ChartType.FunnelChart3D:

				case ChartType.PyramidChart:
				case ChartType.PyramidChart3D:

				case ChartType.ConeChart3D:
				case ChartType.SplineChart3D:
				case ChartType.SplineAreaChart3D:

				case ChartType.TreeMapChart:
                    {
                        b2D = false;
                        break;
                    }
                default:
                    {
                        b2D = true;
                        break;
                    }
            }

            // Placeholder text used until one of the scroll or non-scroll control templates is
            // loaded in the bitmap branch.
            string sScrollBarCode = "<!--  missing control template  -->" ;

            // Two event masks: one for client listeners and tooltips, one for server postback
            // handlers. They are OR-ed together before being given to the image map.
            int i_Listener_VCEventMask = 0;
            int i_server_PVCEventMask = 0;

			// The image map and its listener are reused across renders, so both are cleared before
			// this render's areas are added.
			map.Clear();
			map.Listener.Clear();
			string strEventListener = "";

			// Tooltips need mouse events in the map: click display needs click and out, and move
			// display needs over and out. TooltipStyle.None adds no bits.
			if (this.tooltipAppearance.Format != TooltipStyle.None)
			{
				if (this.tooltipAppearance.Display == TooltipDisplay.MouseClick)
				{
					i_Listener_VCEventMask |= CIMEventDelegate.MOUSE_CLICKED;
					i_Listener_VCEventMask |= CIMEventDelegate.MOUSE_OUT;
				}
				else if (this.tooltipAppearance.Display == TooltipDisplay.MouseMove)
				{                        
					i_Listener_VCEventMask |= CIMEventDelegate.MOUSE_OVER;
					i_Listener_VCEventMask |= CIMEventDelegate.MOUSE_OUT;
				}
			} // end if (this.tooltipAppearance.Format != TooltipStyle.None)

			// Each client handler that is set adds one AddListener line to the startup script. For
			// example, id "Chart1" with ClientOnMouseClick "f" adds Chart1.AddListener("click",
			// f);. Only click, over, out and drill-down also set mask bits.
			if (webEventAppearance.ClientOnMouseClick.Length > 0)
			{
				i_Listener_VCEventMask |= CIMEventDelegate.MOUSE_CLICKED;
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"click\", " + webEventAppearance.ClientOnMouseClick + ");\n";
			}
			if (webEventAppearance.ClientOnMouseOver.Length > 0)
			{
				i_Listener_VCEventMask |= CIMEventDelegate.MOUSE_OVER;
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"mouseover\", " + webEventAppearance.ClientOnMouseOver + ");\n";
			}
			if (webEventAppearance.ClientOnMouseOut.Length > 0)
			{
				i_Listener_VCEventMask |= CIMEventDelegate.MOUSE_OUT;
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"mouseout\", " + webEventAppearance.ClientOnMouseOut + ");\n";
			}
			if (webEventAppearance.ClientOnDrilledDown.Length > 0)
			{
				i_Listener_VCEventMask |= CIMEventDelegate.DRILLED_DOWN;
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"drilldown\", " + webEventAppearance.ClientOnDrilledDown + ");\n";
			}
			// Scroll, crosshair and tooltip show/hide handlers only add listener lines; they set
			// no map event bits.
			if (webEventAppearance.ClientOnChartScroll.Length > 0)
			{
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"scroll\", " + webEventAppearance.ClientOnChartScroll + ");\n";
			}
			if (webEventAppearance.ClientOnCrosshairMove.Length > 0)
			{
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"crosshairmove\", " + webEventAppearance.ClientOnCrosshairMove + ");\n";
			}
			if (webEventAppearance.ClientOnHideCrosshair.Length > 0)
			{
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"hidecrosshair\", " + webEventAppearance.ClientOnHideCrosshair + ");\n";
			}
			if (webEventAppearance.ClientOnHideTooltip.Length > 0)
			{
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"hidetooltip\", " + webEventAppearance.ClientOnHideTooltip + ");\n";
			}
			if (webEventAppearance.ClientOnShowCrosshair.Length > 0)
			{
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"showcrosshair\", " + webEventAppearance.ClientOnShowCrosshair + ");\n";
			}
			if (webEventAppearance.ClientOnShowTooltip.Length > 0)
			{
				strEventListener += "" + uniqueIDescaped + ".AddListener(\"showtooltip\", " + webEventAppearance.ClientOnShowTooltip + ");\n";
			}
			if (this.Page != null)
			{
				// Registers the control so that a postback aimed at it is routed to its
				// IPostBackEventHandler implementation.
				this.Page.RegisterRequiresRaiseEvent(this);
				this.Page.GetPostBackEventReference(this);
			}

			// Server click and double-click bits are set only when at least one handler is
			// attached, so the map does not post back for events nobody handles.
			if ((this.ChartDataClicked != null) && (this.ChartDataClicked.GetInvocationList().Length > 0))
			{
				i_server_PVCEventMask |= CIMEventDelegate.MOUSE_CLICKED;
			}

			if ((this.ChartDataDoubleClicked != null) && (this.ChartDataDoubleClicked.GetInvocationList().Length > 0))
			{
				i_server_PVCEventMask |= CIMEventDelegate.MOUSE_DOUBLECLICKED;
			}

            // The map is given the escaped id as prefix and the combined mask, so its generated
            // client code refers to this chart's script object.
            map.setEnginePrefix(uniqueIDescaped);
            map.setPVCEventMask(i_Listener_VCEventMask | i_server_PVCEventMask);

            // The map is set to client-side mode and not server-side mode.
            map.ClientSide = true;
            map.ServerSide = false;

            // In file-system mode the circular file names are refreshed from the physical path
            // (via Page.MapPath, or Server.MapPath when there is no page). This runs under the
            // shared static lock so that concurrent renders do not rotate the same names at once.
            // FilePathResolved1 and FilePathResolved2 are used later for saving.
            string imageFilePath = this.DeploymentScenario.FilePath;

            // now we check for the session scenario .. if its file based
            // we need to update the original filename
            if( this.DeploymentScenario.Scenario == ImageDeploymentScenario.FileSystem )
            {
                if (this.Page != null)
                {
                    lock (_LockableStaticObject)
                    {
                        this.deploymentScenario.UpdateCircularFilenames( this.Page.MapPath(imageFilePath) );
                    }
                }
                else if (this.Context != null && this.Context.Server != null)
                {
                    lock (_LockableStaticObject)
                    {
                        this.deploymentScenario.UpdateCircularFilenames( this.Context.Server.MapPath(imageFilePath) );
                    }
                }
            }

            // Set only by the scroll drawing pass; the bitmap branch uses scrolling only when that
            // pass reports true.
            bool bRefreshedScrollBarData = false;

            // The scroll drawing pass runs only for bitmap output with a scroll mode,
            // EnableScrollBar on and JavaScript enabled, because the scroll bars are driven by
            // client script.
            bool bCanDoServerBasedScroll = !svg && !flash &&
                this.ChartCore.ScrollType < ScrollNone
                && this.EnableScrollBar && this.JavaScriptEnabled;

            if (bCanDoServerBasedScroll)
            {
                // Marks the core dirty so that DrawChartWeb redraws the base and scroll scenes
                // instead of reusing a previous layout.
                this.ChartCore.Dirty = true;
                bRefreshedScrollBarData = this.ChartCore.DrawChartWeb();
            }

			if (svg)
			{
				// SVG path: the container opens a file into the memory stream, the chart is drawn
				// into its scene graph, the renderer writes that scene into the container, and
				// CloseFile completes the stream. The order of these calls is required.
				MemoryStream ms = new MemoryStream();
				this.svgContainer.CreateFile(ms, unique_random_filepath, this, output, WidthInPix, HeightInPix, ClientSideEvents, this.Page);
				this.chartCore.DrawChart();
				this.renderCS.BackColor = Color.White;
				this.renderCS.SvgContainer = this.svgContainer;
				this.renderCS.RenderChart(this.chartCore.SceneGraph, WidthInPix, HeightInPix);
				this.svgContainer.CloseFile();

                // With ForceInlineSvg the SVG bytes are written straight into the page inside a
                // div sized and styled like the control.
                if (this.svgContainer.ForceInlineSvg)
                {
                    Infragistics.UltraChart.Render.SvgContainer.HtmlTagAttributeValues attributes = this.svgContainer.GetAttributeValues(this, WidthInPix, HeightInPix);
                    output.Write("<div height=\"" + attributes.HeightString + "\" width=\"" + attributes.WidthString + "\" style=\"" + attributes.StyleString + "\" id=\"" + this.UniqueID.Replace(":", "_") + "\">");
                    byte[] svgBuffer = ms.ToArray();
                    // The bytes are decoded with the writer's encoding, or UTF-8 when the writer
                    // reports none.
                    Encoding e = output.Encoding == null ? System.Text.Encoding.UTF8 : output.Encoding;
                    output.Write(e.GetString(svgBuffer));
                    output.Write("</div>");
                }
                
				// In session mode the stream is kept under "<UniqueID>_BaseMS" and registered with
				// the same random token that is used in the URLs.
				if (deploymentScenario.Scenario == ImageDeploymentScenario.Session)
				{
					this.Context.Session[this.UniqueID + "_BaseMS"] = ms;
					this.KeyIntoSession(unique_random_filepath, this.UniqueID + "_BaseMS_SECU_KEY");
				}
			}
			else if (flash)
			{
                // Flash path follows the same order as SVG: create the file, draw, render into the
                // container, then CloseFile writes into the memory stream.
                MemoryStream ms = new MemoryStream();
                flashContainer.CreateFile(unique_random_filepath, this, output, WidthInPix, HeightInPix, webEventAppearance.ClientOnMouseClick);
                this.chartCore.DrawChart();
                renderCS.BackColor = Color.White;
                renderCS.FlashContainer = flashContainer;
                renderCS.RenderChart(this.chartCore.SceneGraph, WidthInPix, HeightInPix);
                flashContainer.CloseFile(ms, this);

                // In session mode the Flash stream is kept under a separate "_F_BaseMS" key so it
                // does not collide with the SVG entry.
                if (deploymentScenario.Scenario == ImageDeploymentScenario.Session)
                {
                    this.Context.Session[this.UniqueID + "_F_BaseMS"] = ms;
                    this.KeyIntoSession(unique_random_filepath, this.UniqueID + "_F_BaseMS_SECU_KEY");
                }
            }
            else
			{
                // The scroll layout is used only if the scroll drawing pass above succeeded. When
                // DrawChartWeb returns false, the chart falls back to the single-image layout.
                bool bUsingScroll = ((this.chartCore.ScrollType < ScrollNone)
                    && (this.mEnableScrollBar)
                    && (this.JavaScriptEnabled)
                    && bRefreshedScrollBarData);

                if (bUsingScroll)
                {
                    // Scroll-based implementation 

                    sScrollBarCode = Infragistics.UltraChart.Resources.SR.GetString(
                        "SR_CONTROL_WITH_SCROLL_V20062");


                    # region DetermineExtendedBackgroundColor
                    // if this chart is rendered immediately after another, 
                    // get the color from that control..
                    Color backColor = this.GetParentBackColor();

                    // An empty or transparent parent color would leave the area around the base
                    // image undefined, so white is used instead.
                    if (backColor == Color.Empty || backColor == Color.Transparent)
                    {
                        backColor = Color.White;
                    }

                    // The renderer is reused across both passes, so each image is fetched with
                    // GetImage right after its own RenderChart call.
                    renderCS.BackColor = backColor;
                    # endregion DetermineExtendedBackgroundColor

                    // DefaultRender the Images
                    this.renderCS.RenderChart(this.chartCore.BaseScene, WidthInPix, HeightInPix);
                    // The base image holds the fixed parts of the chart and is drawn at the
                    // control size.
                    Bitmap baseImage = this.renderCS.GetImage();

                    // The scrolling image uses the control's own BackColor, not the parent color
                    // used for the base image.
                    renderCS.BackColor = BackColor;

                    // The scroll scene is drawn at the enlarged size computed by the core
                    // (newWidth by newHeight), which is wider or taller than the visible grid.
                    this.renderCS.RenderChart(this.chartCore.ScrollScene, this.chartCore.newWidth, this.chartCore.newHeight);
                    Bitmap scrollImage = this.renderCS.GetImage();

					// The image map is built from the scroll scene, so its areas match the
					// scrollable image rather than the base image.
					if (RenderActiveImage)
					{
						this.renderAI.RenderChart(this.chartCore.ScrollScene, map, this.chartCore.Is3D, this.Section508Compliant);
					}

                    // calculate the off bounds adjustments..
                    Rectangle gridBounds = this.chartCore.GridLayerBounds;
                    // Expansions for the scroll bars on each axis pair; they enlarge anchorBounds
                    // below.
                    int xAdjust = GetScrollBarExpansion(Axis.X, Axis.X2);
                    int yAdjust = GetScrollBarExpansion(Axis.Y, Axis.Y2);
                    
                    Rectangle scrollGridBounds = this.chartCore.ScrollGridLayerBounds;
                    // The scroll grid bounds are grown to include grid label positions before the
                    // scroll edges are computed from them.
                    scrollGridBounds = InflateScrollGridLayerWithGridLabelsPositions(scrollGridBounds);

					// For vertical scrolling with a visible Y axis, the grid is moved right by the
					// axis line thickness. For example, X 50, Width 400 and thickness 2 become X
					// 52, Width 398.
					if (this.ChartCore.ScrollType == ScrollVertical && Axis.Y.Visible==true)
					{
						gridBounds.X += Axis.Y.LineThickness;
						gridBounds.Width -= Axis.Y.LineThickness;
						   
					}
                    Rectangle titleBounds = this.chartCore.TitleLayerBounds;

                    // Rectangles are written as JavaScript constructor expressions (new
                    // IGRectangle(x, y, w, h)) that are inserted directly into the script array.
                    string gridBoundsString = "new IGRectangle(" + gridBounds.X + ", " + gridBounds.Y + ", " + gridBounds.Width + ", " + gridBounds.Height + " )";
                    string titleBoundsString = "new IGRectangle(" + titleBounds.X + ", " + titleBounds.Y + ", " + titleBounds.Width + ", " + titleBounds.Height + " )";

                    // The upper and lower scroll rectangles are set only for vertical and
                    // horizontal scrolling; any other mode leaves them as empty strings.
                    string scrollBoundsUpperString = "";
                    string scrollBoundsLowerString = "";

					switch (this.chartCore.ScrollType)
                    {
                        case ScrollVertical:
                            // Vertical: the upper rectangle starts at the scroll grid's X and the
                            // lower at the grid's X; both use the grid width and the title's Y and
                            // height.
                            scrollBoundsUpperString = "new IGRectangle(" + scrollGridBounds.X + ", " + titleBounds.Y + ", " + gridBounds.Width + ", " + titleBounds.Height + " )";
                            scrollBoundsLowerString = "new IGRectangle(" + gridBounds.X + ", " + titleBounds.Y + ", " + gridBounds.Width + ", " + titleBounds.Height + " )";
                            break;
                        case ScrollHorizontal:
                            // Horizontal: the rectangles use the title's X and width, and the grid
                            // height, and start at the scroll grid Y and the grid Y respectively.
                            scrollBoundsUpperString = "new IGRectangle(" + titleBounds.X + "," + scrollGridBounds.Y + "," + titleBounds.Width + ", " + gridBounds.Height + ")";
                            scrollBoundsLowerString = "new IGRectangle(" + titleBounds.X + "," + gridBounds.Y + "," + titleBounds.Width + ", " + gridBounds.Height + ")";
                            break;
                    }

                    // allow enough slack for the scroll bar divs..
                    Rectangle anchorBounds = gridBounds;
                    // Inflate grows every side by half the expansion; the width is then reduced by
                    // another half on the right. For example, width 400 and xAdjust 20 give 420,
                    // then 410, which becomes scrollableExtentString.
                    anchorBounds.Inflate(xAdjust / 2, yAdjust / 2);
                    anchorBounds.Width -= xAdjust / 2;

                    string anchorBoundsString = "new IGPoint(" + gridBounds.X + "," + (gridBounds.Y + gridBounds.Height) + ")";
                    string upperEdgeString = "" + scrollGridBounds.X;
                    // Largest horizontal offset the scroll image can take. For example, scroll
                    // grid X 50 and width 1200 with a grid width of 400 give 850.
                    string lowerEdgeString = "" + (scrollGridBounds.X + scrollGridBounds.Width - gridBounds.Width);
                    string scrollBarWidthString = "" + this.Axis.X.ScrollScale.Width;
                    string scrollableExtentString = "" + anchorBounds.Width;
                    // Places the vertical scroll bar one scroll-scale width to the left of the
                    // grid, at the grid's top.
                    string scrollBarInset = "new IGPoint(" + (gridBounds.X - this.Axis.Y.ScrollScale.Width) + "," + gridBounds.Y + ")";
                    string scrollableExtentVerticalString = "" + anchorBounds.Height;
                    string vScrollBarWidthString = "" + this.Axis.Y.ScrollScale.Width;
                    string vUpperEdgeString = "" + scrollGridBounds.Y;
                    // Vertical counterpart of lowerEdgeString: scroll grid Y plus its height minus
                    // the visible grid height.
                    string vLowerEdgeString = "" + (scrollGridBounds.Y + scrollGridBounds.Height - gridBounds.Height);

                     // Thirteen positional values in a fixed order: grid, anchor point, horizontal
                     // extent and bar width, upper and lower rectangles, horizontal edges, bar
                     // inset, vertical bar width and extent, and vertical edges. Reordering them
                     // changes what each slot holds for the script.
                     copyHash["{$initValuesJSArray}"] = "[" + gridBoundsString + ", " + anchorBoundsString + ", " + scrollableExtentString + ", " +
                        scrollBarWidthString + ", " + scrollBoundsUpperString + ", " + scrollBoundsLowerString +
                        "," + upperEdgeString + "," + lowerEdgeString + "," +
                        scrollBarInset + ", " + vScrollBarWidthString + ", " + scrollableExtentVerticalString + ", " +
                        vUpperEdgeString + "," + vLowerEdgeString + "]";

 
                    // build render flags array
                    string renderFlagsString = "[";

					// Five flags per scroll mode, followed by the title rectangle; the first two
					// differ between vertical, horizontal and both.
					switch (this.chartCore.ScrollType)
                    {
                        case ScrollVertical:
                            renderFlagsString += "true, false, true, true, true";
                            break;
                        case ScrollHorizontal:
                            renderFlagsString += "false, true, true, true, true";
                            break;
                        case ScrollBoth:
                            renderFlagsString += "true, true, true, true, true";
                            break;

                    }

                    // add the title bounds string for the popup
                    copyHash["{$renderFlagJSArray}"] = renderFlagsString + "," + titleBoundsString + "]";

                    // Both images must be stored where the browser can fetch them: as files under
                    // the static lock, or as session entries read by the image pipe page.
                    switch (this.deploymentScenario.Scenario)
                    {
                        case ImageDeploymentScenario.FileSystem:
                            if (this.Page != null || (this.Context != null && this.Context.Server != null))
                            {
                                this.ImageUrl = this.deploymentScenario.ImageURLResolved1;

                                try
                                {
                                    // have to lock because of a seemingly endless string of problems
                                    // u could get back from save b/c another thread was currently 
                                    // saving it all under a shared memory location..
                                    lock (_LockableStaticObject)
                                    {
                                        // Each bitmap is saved under the lock and disposed right
                                        // after, so a file being written by one render is not
                                        // overwritten by another.
                                        if (baseImage != null)
                                        {
                                            baseImage.Save(this.deploymentScenario.FilePathResolved1, deploymentScenario.ImageType);
                                            baseImage.Dispose();
                                        }
                                        if (scrollImage != null)
                                        {
                                            scrollImage.Save(this.deploymentScenario.FilePathResolved2, deploymentScenario.ImageType);
                                            scrollImage.Dispose();
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // Any save failure is rethrown as ImageStoreException with the
                                    // original error as the inner exception.
                                    throw new ImageStoreException(Infragistics.UltraChart.Resources.SR.GetString("SR_ImageStore"), exc);
                                }
                            }
                            break;
                        case ImageDeploymentScenario.Session:
                            if (this.Context != null)
                            {
                                if (baseImage != null)
                                {
                                    // Base and scroll bitmaps are stored as session objects under
                                    // "_Base" and "_Scrl", each tied to the random token through
                                    // KeyIntoSession.
                                    this.Context.Session[this.UniqueID + "_Base"] = baseImage;
                                    this.KeyIntoSession(unique_random_filepath, this.UniqueID + "_Base_SECU_KEY");
                                }
                                if (scrollImage != null)
                                {
                                    this.Context.Session[this.UniqueID + "_Scrl"] = scrollImage;
                                    this.KeyIntoSession(unique_random_filepath, this.UniqueID + "_Scrl_SECU_KEY");
                                }
                            }
                            // The URL points to the image pipe page and carries the chart id and
                            // the random token, for example ?ChartID=Chart1&KxRx=0x04821.
                            this.ImageUrl = Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(this.ImagePipePageName, null) + "?ChartID=" + this.UniqueID + "&KxRx=" + unique_random_filepath;
                            break;

                    }
                }
                else
                {
					// Single-image path: it is used when scrolling is off, JavaScript is off, or
					// the scroll drawing pass returned false.
					sScrollBarCode = Infragistics.UltraChart.Resources.SR.GetString(
						   "SR_CONTROL_WITHOUT_SCROLL_V20062");

                    // NO SCROLL-BASED IMAGE SECTION

                    // DrawChart is called before retrieving the BackColor
                    this.chartCore.DrawChart();

                    // The renderer's back color is set only for square corners; with a corner
                    // radius it keeps whatever value it last had.
                    Color c = this.BackColor;
                    if (this.Border.CornerRadius == 0)
                        this.renderCS.BackColor = c;

                    // The whole scene graph is drawn at the control's pixel size into a single
                    // bitmap.
                    this.renderCS.RenderChart(
						this.chartCore.SceneGraph,
                        WidthInPix, HeightInPix
                        );

					// The image map is built from the same scene graph as the bitmap, so its areas
					// line up with the picture.
					if (RenderActiveImage)
					{
						this.renderAI.RenderChart(this.chartCore.SceneGraph, map, this.chartCore.Is3D, this.Section508Compliant);
					}

                    // Fetched after RenderChart and before storage; in file mode it is disposed
                    // once saved.
                    Bitmap imageToDraw = this.renderCS.GetImage();
                    switch (this.deploymentScenario.Scenario)
                    {
                        case ImageDeploymentScenario.FileSystem:
                            if (this.Page != null || (this.Context != null && this.Context.Server != null))
                            {
                                this.ImageUrl = this.deploymentScenario.ImageURLResolved1;
                                // A null image skips the save but keeps ImageUrl set; save errors
                                // are wrapped exactly as in the scroll path.
                                if (imageToDraw != null)
                                {
                                    try
                                    {
                                        lock(_LockableStaticObject)
                                        {	
                                            imageToDraw.Save(this.deploymentScenario.FilePathResolved1, this.deploymentScenario.ImageType);
                                            imageToDraw.Dispose();
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        throw new ImageStoreException(Infragistics.UltraChart.Resources.SR.GetString("SR_ImageStore"), exc);
                                    }
                                }
                            }
                            break;
                        case ImageDeploymentScenario.Session:
                            // Session mode stores only the "_Base" entry here, because there is no
                            // scroll image in this path.
                            if (this.Context != null && imageToDraw != null)
                            {
                                this.Context.Session[this.UniqueID + "_Base"] = imageToDraw;
                                this.KeyIntoSession(unique_random_filepath, this.UniqueID + "_Base_SECU_KEY");
                            }
                            break;
                    }

                    if (this.JavaScriptEnabled)
                    {
                        Rectangle gridBounds;
                        Rectangle titleBounds;
						// Composite charts have no single grid or title layer, so both rectangles
						// cover the whole control.
						if (this.ChartType == ChartType.Composite)
						{
							gridBounds = titleBounds = new Rectangle(0, 0, WidthInPix, HeightInPix);
						}
						else
						{
							gridBounds = this.chartCore.GridLayerBounds;
							titleBounds = this.chartCore.TitleLayerBounds;
						}

                        string gridBoundsString = "new IGRectangle(" + gridBounds.X + ", " + gridBounds.Y + ", " + gridBounds.Width + ", " + gridBounds.Height + " )";
                        string titleBoundsString = "new IGRectangle(" + titleBounds.X + ", " + titleBounds.Y + ", " + titleBounds.Width + ", " + titleBounds.Height + " )";

                        // The single-image script gets only the grid rectangle, and render flags
                        // where only the fourth is true, followed by the title rectangle.
                        copyHash["{$initValuesJSArray}"] = "[" + gridBoundsString + "]";
                        copyHash["{$renderFlagJSArray}"] = "[false, false, false, true, false, " + titleBoundsString + "]";

                    } // end if javaScriptEnabled
                } // end else (no scrolling)

                if (this.JavaScriptEnabled)
                {
                    // Creates a default tooltip object when JavaScript is enabled; the instance is
                    // not referenced again in this method.
                    CIMTooltip tool_tip = new CIMTooltip();
                } // end if JavaScriptEnabled

                // common between scroll and non-scroll depiction


                string s_style = "";
                // Builds the inline CSS from the control's Style entries as "key:value; " pairs.
                // It is used as {$style} in the script templates and as the img style when script
                // is off.
                foreach (string s_key in Style.Keys)
                {
                    s_style += "" + s_key + ":" + Style[s_key] + "; ";
                }

                if (this.JavaScriptEnabled)
                {

                    switch (this.DeploymentScenario.RenderingType)
                    {
                        case RenderingType.Image:
                            {
                                // Bitmaps use exact pixel sizes; other rendering types pass the
                                // Width and Height unit strings. Each value goes into both the
                                // Style collection and the template placeholder.
                                copyHash["{$width}"] = Style["width"] = "" + WidthInPix + "px";
                                copyHash["{$height}"] = Style["height"] = "" + HeightInPix + "px";
                                break;
                            }
                        default:
                            {
                                copyHash["{$width}"] = Style["width"] = "" + Width.ToString();
                                copyHash["{$height}"] = Style["height"] = "" + Height.ToString();
                                break;
                            }
                    }                        

                    copyHash["{$style}"] = s_style;

                    // The map markup is emitted only when an active image is rendered, with id and
                    // name "RxActImg_" plus the escaped id; otherwise {$map} is empty.
                    if (RenderActiveImage)
                    {
                        map.setAttribute("id", "RxActImg_" + copyHash["{$id}"]);
                        map.setAttribute("name", "RxActImg_" + copyHash["{$id}"]);
                        copyHash["{$map}"] = map.ToString();
                    } // end if an image map is in need
                    else
                    {
                        copyHash["{$map}"] = "";
                    } // end if an image map is not in need

                    // The crosshair is drawn using a 1x1 GIF from the chart images path.
                    copyHash["{$crossUrl}"] = this.mChartImagesPath + "/1x1.GIF";
                    // Named colors are written by name; for other colors Name holds ARGB hex such
                    // as "ff336699", and dropping the first two characters gives "#336699".
                    if (this.CrossHairColor.IsNamedColor)
                        copyHash["{$crossBgColor}"] = this.CrossHairColor.Name;
                    else
                        copyHash["{$crossBgColor}"] = "#" + this.CrossHairColor.Name.Remove(0, 2);
                } // end if JavaScriptEnabled

                // Base and scroll URLs carry the random token so that each render produces a new
                // URL. In session mode the ChartID values match the "_Base" and "_Scrl" session
                // keys.
                switch (this.deploymentScenario.Scenario)
                {
                    case ImageDeploymentScenario.FileSystem:
                        copyHash["{$baseUrl}"] = this.deploymentScenario.ImageURLResolved1 + "?KxRx=" + unique_random_filepath;
                        copyHash["{$scrollUrl}"] = this.deploymentScenario.ImageURLResolved2 + "?KxRx=" + unique_random_filepath;
                        break;
                    case ImageDeploymentScenario.Session:
                        string viewState = Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(this.ImagePipePageName, null);
                        copyHash["{$baseUrl}"] = viewState + "?ChartID=" + this.UniqueID + "_Base&KxRx=" + unique_random_filepath;
                        copyHash["{$scrollUrl}"] = viewState + "?ChartID=" + this.UniqueID + "_Scrl&KxRx=" + unique_random_filepath;
                        break;
                }


                if (this.JavaScriptEnabled)
                {
					// begin..

					copyHash["{$imageUrl}"] = this.ChartImagesPath;
					// Tooltip and event data for the chart layers, followed by the row and column
					// counts of the chart's current data.
					copyHash["{$tooltipData}"] = this.GetLayerTooltipData();
					copyHash["{$eventData}"] = this.GetLayerEventData();
					
					IChartData data = this.chartCore.GetCurrentDataRef();
					copyHash["{$rowCount}"] = data.GetRowCount();
					copyHash["{$colCount}"] = data.GetColumnCount();

					CIMTooltip tooltip = new CIMTooltip(this.tooltipAppearance);
					copyHash["{$tooltipStyle}"] = tooltip.getStyle();
					// Booleans are lowercased so they are valid JavaScript literals ("true" and
					// "false").
					copyHash["{$enableFadeJSbool}"] = this.tooltipAppearance.EnableFadingEffect.ToString().ToLower();
					copyHash["{$tooltipDisplay}"] = (int)this.tooltipAppearance.Display;

					// Server events are enabled in the script only if a click or double-click
					// handler is attached, matching the server mask set earlier.
					copyHash["{$enableServerEventJSbool}"] = ((this.ChartDataClicked != null) && (this.ChartDataClicked.GetInvocationList().Length > 0)
						||
						(this.ChartDataDoubleClicked != null) && (this.ChartDataDoubleClicked.GetInvocationList().Length > 0)).ToString().ToLower();

					// The crosshair is enabled only for 2D chart types with EnableCrossHair on.
					copyHash["{$enableCrossHairJSbool}"]
						= (
						  (b2D) && (this.EnableCrossHair)
						  ).ToString().ToLower();

					copyHash["{$chartListenerJSCode}"] = strEventListener;

					copyHash["{$UniqueID}"] = this.UniqueID;

					// These placeholders hold whole script statements on the chart object, not
					// just values.
					copyHash["{$Section508Compliant}"] = copyHash["{$id}"] + ".Section508Compliant = " + _Section508Compliant.ToString().ToLower() + ";";
					copyHash["{$DEBUG}"] = copyHash["{$id}"] + ".DEBUG = false;";
					// With an image prefix, both scroll bars SB1 and SB2 take their images from
					// that id; without one, the placeholder is cleared.
					if (this.ScrollBarImagesPrefix != null && this.ScrollBarImagesPrefix.Length > 0)
					{
						copyHash["{$ScrollBarImagesPrefix}"] = copyHash["{$id}"] + ".SB1.UseImageFromId = \"" + this.ScrollBarImagesPrefix + "\"; " +
							copyHash["{$id}"] + ".SB2.UseImageFromId = \"" + this.ScrollBarImagesPrefix + "\"; "; 
					}
					else
					{
						copyHash["{$ScrollBarImagesPrefix}"] = ""; 
					}

					copyHash["{$tooltipOverflow}"] = this.tooltipAppearance.Overflow.ToString();

					// end...

					string out_string = "";

					string strMessage;
					// The opening script comes from a different resource depending on whether the
					// scroll layout is in use.
					if (bUsingScroll)
						strMessage = Infragistics.UltraChart.Resources.SR.GetString("SR_OPENING_SCRIPT_WITHSCROLL");
					else
						strMessage = Infragistics.UltraChart.Resources.SR.GetString("SR_OPENING_SCRIPT");
					//need to insert params
					foreach (System.Collections.DictionaryEntry de in copyHash)
					{
						// Replaces each placeholder key with its value, one key at a time.
						strMessage = strMessage.Replace(de.Key.ToString(), de.Value.ToString());
					}
					out_string += strMessage;

					// The init code template gets the same placeholders and is appended after the
					// opening script.
					string streamOut = Infragistics.UltraChart.Resources.SR.GetString("SR_INITCODE_V20062");
					foreach (System.Collections.DictionaryEntry de in copyHash)
					{
						streamOut = streamOut.Replace(de.Key.ToString(), de.Value.ToString());
					}
					out_string += streamOut;

					// Z-index placeholders {$Z0} through {$Z4} count up from the style's Z-INDEX,
					// or from 0 when none is set. For example, 10 gives 10 to 14. They are added
					// after both scripts are filled, so only the control markup receives them.
					int z_index = (this.Style["Z-INDEX"] == null || this.Style["Z-INDEX"].Length == 0) ? 0 : int.Parse(this.Style["Z-INDEX"]);
					for (int i = 0; i < 5; i++)
					{
						copyHash["{$Z" + i + "}"] = z_index + i;
					}

					//need to insert params
					foreach (System.Collections.DictionaryEntry de in copyHash)
					{
						// Fills the chosen control template (with or without scroll) with every
						// placeholder, including the Z values.
						sScrollBarCode = sScrollBarCode.Replace(de.Key.ToString(), de.Value.ToString());
					}

                    bool usingAJAX = false;

					// The control markup goes straight to the output; the script follows
					// separately.
					output.WriteLine(sScrollBarCode);

                    // The key is based on the escaped id, so each chart on a page registers its
                    // own init script.
                    string scriptKey = uniqueIDescaped + "_INIT";

                    // The script ends with a call to Initialize followed by the escaped id.
                    out_string += "Initialize" + uniqueIDescaped + "();";


                    #region AttachNonInlineScript

                    // The script is wrapped in a CDATA section inside a script tag, so that markup
                    // characters in it are not parsed as page markup.
                    out_string = "<script type=\"text/javascript\">\r\n//<![CDATA[\r\n" + out_string + "\r\n//]]>\r\n</script>\r\n";

                    // During a callback, or when there is no page, the script is written inline;
                    // otherwise it is registered as a page script block.
                    usingAJAX = ClientScript.IsInsideOfCallBack(this);

                    if (this.Page != null && !usingAJAX)
                    {
                        ClientScript.RegisterScriptBlock(this, typeof(UltraChart), scriptKey, new StringBuilder(out_string), false, default(ScriptFragmentLocation));
                    }
                    else
                        output.Write(out_string);
                    #endregion
                } // end if (JavaScriptEnabled)
				else
				{
					// Without JavaScript the output is a plain img tag pointing at the base URL,
					// plus the alt attribute when the Section508 setting is on.
					string imgTagString = "<img style=\"" + s_style + "\" src=\"" + copyHash["{$baseUrl}"] + "\"";
					if (this.Section508Compliant)
						imgTagString += " " + Section508.ChartImage.AltAttribute;
					imgTagString += " />";
					output.WriteLine(imgTagString);
				}

			}
        }
	}
}
