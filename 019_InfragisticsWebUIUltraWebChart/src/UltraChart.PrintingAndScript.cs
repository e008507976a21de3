/*
 * Serves the web chart control's design-time, printing, property-persistence, tooltip, script and
 * session work. UpdateComponentDesigner builds a list of chart-type property groups to hide and
 * refreshes the type descriptor so designers re-read it. PrintChart drives a
 * System.Drawing.Printing print job whose PrintPage handler re-lays out chartCore at the page
 * margin size, renders it through renderCS to a bitmap, draws it, then restores the control size.
 * The ShouldSerialize/Reset pairs tell designers and serializers which property values differ from
 * their defaults. The tooltip helpers copy a highlighted primitive's values into
 * chartCore.Environment and strip placeholder tokens whose values are null, while OnPreRender
 * registers the client script and KeyIntoSession accumulates keys in session state.
 */
using System;
using Infragistics.Shared;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

using Infragistics.Shared.Serialization;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.WebUI.Design;

using Infragistics.UltraChart.Shared.Providers;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Context;
using Infragistics.UltraChart.Core.Culture;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Render;
using Infragistics.UltraChart.Core.Style;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Render;
using Infragistics.UltraChart.Render.CrossPlatform;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Services.Web;

using Infragistics.UltraChart.Mapping;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

using System.Security.Cryptography;
using System.Security.Permissions;
using System.Configuration;
using System.Web.Security;
using Infragistics.WebUI.Util;
using Infragistics.UltraChart.Shared.Serialization;



namespace Infragistics.WebUI.UltraWebChart
{
    public partial class UltraChart : System.Web.UI.WebControls.DataBoundControl, IChartComponent, IPostBackEventHandler, IGetClientSideEvents, IProvideDesignTimeHtml, ISupportPresetSerialization, IUltraLicensedComponent
    {
        /// <summary>
        /// Rebuilds propsToRemove as the names to hide: every ChartType name, "StackChart", and
        /// "Section508" unless Section508Compliant is on. It then takes out the names the current
        /// chart type needs. For StackSplineAreaChart, the lowercase name contains "stack", so
        /// "StackChart" is kept. It contains "splinearea", so "SplineAreaChart" is kept. The switch
        /// keeps "TimeAxisStyle", and the final step keeps "StackSplineAreaChart" itself.
        /// </summary>
        private void UpdateComponentDesigner()
        {
            // Clearing first makes every call start from the same full list instead of building on
            // the result left by a previous chart type.
            propsToRemove.Clear();
            propsToRemove.AddRange( Enum.GetNames( typeof( Infragistics.UltraChart.Shared.Styles.ChartType ) ) );

            propsToRemove.Add( "StackChart" );

            if ( Section508Compliant == false )
            {
                propsToRemove.Add( "Section508" );
            }

            string t = chartType.ToString();

            string t2 = t.ToLower();

            // The else-if order matters: "splinearea" is tested before "area", and "spline" before
            // "line". A name like "stacksplinechart" also contains "line", so the more specific
            // match must win first.
            if ( t2.IndexOf( "stack" ) > -1 )
            {
                propsToRemove.Remove( "StackChart" );

                if ( t2.IndexOf( "bar" ) > -1 )
                {
                    propsToRemove.Remove( "BarChart" );
                }
                else if ( t2.IndexOf( "column" ) > -1 )
                {
                    propsToRemove.Remove( "ColumnChart" );
                }
                else if ( t2.IndexOf( "splinearea" ) > -1 )
                {
                    propsToRemove.Remove( "SplineAreaChart" );
                }
                else if ( t2.IndexOf( "area" ) > -1 )
                {
                    propsToRemove.Remove( "AreaChart" );
                }
                else if ( t2.IndexOf( "spline" ) > -1 )
                {
                    propsToRemove.Remove( "SplineChart" );
                }
                else if ( t2.IndexOf( "line" ) > -1 )
                {
                    propsToRemove.Remove( "LineChart" );
                }
            }

            // Only the listed types keep TimeAxisStyle visible. The other listed cases and any
            // unlisted type leave the list unchanged.
            switch ( ChartType )
            {
                case ChartType.AreaChart:
                case ChartType.LineChart:
                case ChartType.ScatterChart:
                case ChartType.SplineChart:
                case ChartType.SplineAreaChart:
                case ChartType.StepLineChart:
                case ChartType.StepAreaChart:
				case ChartType.GanttChart:
                case ChartType.StackAreaChart:
                case ChartType.StackLineChart:
                case ChartType.StackSplineChart:
                case ChartType.StackSplineAreaChart:
                case ChartType.Composite:
                    propsToRemove.Remove( "TimeAxisStyle" );
                    break;
                case ChartType.PieChart:
                    break;
                case ChartType.BubbleChart:
                    break;
                case ChartType.ColumnLineChart:
                    break;
                case ChartType.ScatterLineChart:
                    break;
                case ChartType.PolarChart:
                    break;
                case ChartType.ParetoChart:
                    break;
            }

            // Step charts have no "stack" in their names, so the earlier block skips them; these
            // checks keep the line or area groups they rely on.
            if ( chartType == ChartType.StepLineChart )
            {
                propsToRemove.Remove( "LineChart" );
            }

            if ( chartType == ChartType.StepAreaChart )
            {
                propsToRemove.Remove( "AreaChart" );
            }

            // Keeps the property group named exactly after the current chart type, for example
            // "PieChart" for a pie chart.
            propsToRemove.Remove( t );

            // Put in a try/catch for this due to an exception that can happen in ASP.NET
            // when restarting the designer:

            // NullReferenceException: 
            // Object reference not set to an instance of an object. 
            // System.Web.UI.WebControls.DataBoundControl.get_Site() +51
            // System.Web.UI.Control.get_DesignMode() +10 
            // Infragistics.WebUI.UltraWebChart.UltraChart.UpdateComponentDesigner() +1050

            try
            {
                // Makes designers query the component's properties again, so the updated hide list
                // takes effect in the property grid.
                TypeDescriptor.Refresh( this );
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Prints the Chart 
        /// </summary>		
        public void PrintChart()
        {

            // Passing null for both leaves the PrintDocument's own default printer and page
            // settings in place.
            PrintChart( null, null );
        }

        /// <summary>
        /// Prints the Chart with the given printer and page settings
        /// </summary>
        /// <param name="printer">Printer settings</param>
        /// <param name="page">Page settings</param>
        public void PrintChart( System.Drawing.Printing.PrinterSettings printer, System.Drawing.Printing.PageSettings page )
        {
            // Creates a new PrintDocument on each call and applies only the settings that are
            // non-null. Print raises PrintPage, and Chart_PrintPage does all the drawing.
            try
            {
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

                if ( printer != null )
                    pd.PrinterSettings = printer;

                if ( page != null )
                    pd.DefaultPageSettings = page;

                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler( Chart_PrintPage );

                pd.Print();
            }
            catch ( System.Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints the given chart
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="ev"> Event which indicates a page definition.</param>
        private void Chart_PrintPage( object sender, System.Drawing.Printing.PrintPageEventArgs ev )
        {
            // Renders the chart at the printable margin size rather than the control size. For
            // example, a 400x300 control on a page with 650x900 margin bounds is laid out and
            // rendered at 650x900. That bitmap is drawn pixel for pixel into the margin rectangle,
            // and the core is then set back to 400x300.
            System.Drawing.Graphics g = ev.Graphics;

            // Captures the on-screen size before SetSize changes it, so it can be restored after
            // printing.
            System.Drawing.Size chartControlSize = new Size( this.WidthInPix, this.HeightInPix );

            // The following code will start to resize the chart and draw it.
            int width, height;

            width = ev.MarginBounds.Width;

            height = ev.MarginBounds.Height;

            // The size must be set before DrawChart so the scene graph is built for the page
            // dimensions, not the control's.
            this.chartCore.SetSize( width, height );

            this.chartCore.DrawChart();

            // Paper output gets a white background; this method does not set BackColor back
            // afterwards.
            this.renderCS.BackColor = System.Drawing.Color.White;

            this.renderCS.RenderChart( this.chartCore.SceneGraph, width, height );

            Bitmap chartBitmap = this.renderCS.GetImage();

            // Then we just draw the bitmap, scaled appropriately into the
            // graphics device context given.
            try
            {
                // The source rectangle 0,0,width,height in pixels matches the rendered bitmap
                // exactly, so the whole image lands in ev.MarginBounds without cropping.
                g.DrawImage(
                            chartBitmap,
                            ev.MarginBounds,
                            0,
                            0,
                            width,
                            height,
                            GraphicsUnit.Pixel );
            }
            finally
            {
                // Runs in finally so the bitmap is released even if DrawImage throws.
                if ( chartBitmap != null )
                {
                    ( (System.IDisposable)chartBitmap ).Dispose();
                }
            }

            // Puts the core back at the control's own pixel size so later web rendering uses the
            // on-screen dimensions.
            this.chartCore.SetSize( chartControlSize.Width, chartControlSize.Height );

            // The chart always fits on one page, so the print job ends after this page.
            ev.HasMorePages = false;
        }

        /// <summary>
        /// Summary: Specifies the location where chart images used for scroll bar displayed.
        /// </summary>
        [LocalizedDescription("Web_SR_51")]
        [LocalizedCategory("Web_SR_1")]
        public string ChartImagesPath
        {
            get { return mChartImagesPath; }
            set { mChartImagesPath = value; }
        }
        /// <summary>
        /// The path is written out only when it differs from "ChartImages", the value
        /// ResetChartImagesPath restores.
        /// </summary>
        protected bool ShouldSerializeChartImagesPath()
        {
            return !mChartImagesPath.Equals( "ChartImages" );
        }
        public void ResetChartImagesPath()
        {
            this.ChartImagesPath = "ChartImages";
        }

        /// <summary>
        /// Summary: Boolean flag that determines whether the chart is enable with scroll bar or not.
        /// </summary>
        [LocalizedDescription("Web_SR_43")]
        [LocalizedCategory("Web_SR_1")]
        public bool EnableScrollBar
        {
            get { return mEnableScrollBar; }
            set { mEnableScrollBar = value; }
        }
        /// <summary>
        /// Scroll bars default to off, so the flag is serialized only when it is true.
        /// </summary>
        protected bool ShouldSerializeEnableScrollBar()
        { return this.mEnableScrollBar; }
        public void ResetEnableScrollBar()
        { this.mEnableScrollBar = false; }


        /// <summary>
        /// Summary: Specifies the Javascript path provided to this control,. 
        /// <br/><br/>
        /// <img src="../images/UltraChart_UltraWebChart_Overview.gif"/>
        /// <br/><img src="../images/UltraChart_Footer.gif"/>
        /// </summary>
         [LocalizedDescription("Web_SR_2")]
        [LocalizedCategory("LC_JavaScript")]
        [DefaultValue("")]
        public string JavaScriptFileName
        { get { return scriptURLpath; } set { scriptURLpath = value; } }

        /// <summary>
        /// Summary: Specifies the scrollbar image prefix provided to this control,. 
        /// </summary>
         [LocalizedCategory("Web_SR_1")]
        [LocalizedDescription("ScrollBarImagesPrefix")]        
        public string ScrollBarImagesPrefix
        { get { return _ScrollBarImagesPrefix; } set { _ScrollBarImagesPrefix = value; } }

        /// <summary>
        /// Null is the default prefix; any non-null value, even an empty string, is serialized.
        /// </summary>
        public bool ShouldSerializeScrollBarImagesPrefix()
         { return this._ScrollBarImagesPrefix != null; }

        public void ResetScrollBarImagesPrefix()
        {  this.ScrollBarImagesPrefix = null;  }

        /// <summary>
        /// Summary: Specifies whether the control registers its client-side Javascript.
        /// </summary>
        [LocalizedCategory("LC_JavaScript")]
        [DefaultValue( true )]
        [LocalizedDescription("Web_SR_65")]
        public bool JavaScriptEnabled
        {
            get { return javaScriptEnabled; }
            set { javaScriptEnabled = value; }
        }

        /// <summary>
        /// JavaScriptFileName stores scriptURLpath, which OnPreRender reads. The empty default
        /// matches the DefaultValue attribute and the Reset method.
        /// </summary>
        protected bool ShouldSerializeJavaScriptFileName()
        {
            return this.JavaScriptFileName != "";
        }

        /// <summary>
        /// JavaScriptEnabled defaults to true, so it is persisted only when turned off.
        /// </summary>
        protected bool ShouldSerializeJavaScriptEnabled()
        {
            return !this.JavaScriptEnabled;
        }

        public void ResetJavaScriptFileName()
        {
            this.JavaScriptFileName = "";
        }

        public void ResetJavaScriptEnabled()
        {
            this.JavaScriptEnabled = true;
        }

        /// <summary>
        /// Gets or sets the unique identifier for the chart image that this control creates.
        /// </summary>
        [System.ComponentModel.EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public string ImageUrl
        {
            get { return imgurl; }
            set { imgurl = value; }
        }

        /// <summary>
        /// WebEventAppearance object containing the settings used to determine webevnts.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("Web_SR_3")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WebEventAppearance ClientSideEvents
        {
            get { return this.webEventAppearance; }
            // The setter replaces null with a new WebEventAppearance, so assigning through this
            // property never leaves the field null.
            set 
            {
                if (value == null)
                {
                    webEventAppearance = new WebEventAppearance();
                }
                else
                {
                    webEventAppearance = value; 
                }
            }
        }

        protected bool ShouldSerializeClientSideEvents()
        {
            // Also used by RenderActiveImage as the test for whether any client-side event has
            // been configured.
            return this.webEventAppearance.ShouldSerialize();
        }




        /// <summary>
        /// Expects Value to be an object array of at least four entries: inner right, outer right,
        /// inner left, outer left. Each non-null entry goes into chartCore.Environment under its
        /// token name. For each null entry, the matching placeholder is deleted from the format
        /// string so it does not show as empty. DATA_VALUE always receives the inner-left entry,
        /// even when it is null.
        /// </summary>
        private string DrawHeatMap3DSpecificToolTips( string toolTipFormatString, Primitive highlightPrimitive )
        {
            object[] oValues = (object[])highlightPrimitive.Value;
            int offset = 0, ltOffset = 0;
            string toRemove = "";

            if ( oValues[0] == null )
            {
                // Deletes the token from its "<" to the next ">". Given "L:<DATA_VALUE_INNERLEFT>
                // R:<DATA_VALUE_INNERRIGHT>" with a null inner right, the text
                // "<DATA_VALUE_INNERRIGHT>" is cut, leaving "L:<DATA_VALUE_INNERLEFT> R:". Replace
                // removes every copy of that exact text, including any format suffix inside the
                // brackets.
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_INNERRIGHT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_INNERRIGHT" ] = oValues[0];

            if ( oValues[1] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_OUTERRIGHT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_OUTERRIGHT" ] = oValues[1];

            if ( oValues[2] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_INNERLEFT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_INNERLEFT" ] = oValues[2];

            if ( oValues[3] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_OUTERLEFT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_OUTERLEFT" ] = oValues[3];

            chartCore.Environment[ "DATA_VALUE" ] = oValues[2];

            return toolTipFormatString;
        }

        /// <summary>
        /// Scatter points carry x then y as the first two entries. The format string is returned
        /// unchanged because no token is stripped.
        /// </summary>
        private string DrawScatterSpecificToolTips( string toolTipFormatString, Primitive highlightPrimitive )
        {
            object[] oValues = (object[])highlightPrimitive.Value;
            chartCore.Environment[ "DATA_VALUE_X" ] = oValues[0];
            chartCore.Environment[ "DATA_VALUE_Y" ] = oValues[1];
            return toolTipFormatString;
        }

        private string DrawBubbleSpecificToolTips( string toolTipFormatString, Primitive highlightPrimitive )
        {
            //1) data value for x
            //2) radius data value: highlightPrimitive.Value[2];
            //3) data value for y
            object[] oValues = (object[])highlightPrimitive.Value;
            chartCore.Environment[ "DATA_VALUE_X" ] = oValues[0];
            chartCore.Environment[ "DATA_VALUE_RADIUS" ] = oValues[2];
            chartCore.Environment[ "DATA_VALUE_Y" ] = oValues[1];
            // DATA_VALUE also takes the radius, so the generic value token shows the bubble size.
            chartCore.Environment[ "DATA_VALUE" ] = oValues[2];

            return toolTipFormatString;
        }

        /// <summary>
        /// Expects Value to be a DateTime array with the start first and the end second. DATA_VALUE
        /// becomes both short date strings joined by " ... ", in the current culture's format.
        /// TIME_ENTRY_INDEX is copied only when the primitive carries that tag.
        /// </summary>
        private string DrawGanttSpecificToolTips( string toolTipFormatString, Primitive primitiveUnderObservation )
        {
            DateTime[] times = (DateTime[])primitiveUnderObservation.Value;
            chartCore.Environment[ "DATA_VALUE" ] = times[ 0 ].ToShortDateString() + " ... " + times[ 1 ].ToShortDateString();
            chartCore.Environment[ "START_TIME" ] = times[ 0 ];
            chartCore.Environment[ "END_TIME" ] = times[ 1 ];
            if ( primitiveUnderObservation.Tags != null && primitiveUnderObservation.Tags.ContainsKey( "TIME_ENTRY_INDEX" ) )
                chartCore.Environment[ "TIME_ENTRY_INDEX" ] = primitiveUnderObservation.Tags[ "TIME_ENTRY_INDEX" ];

            return toolTipFormatString;
        }

        /// <summary>
        /// Area values hold three entries: left neighbour, the point itself, and right neighbour. A
        /// null array yields an empty format string. A null neighbour has its LEFT or RIGHT
        /// placeholder stripped. The middle entry becomes DATA_VALUE.
        /// </summary>
        private string DrawAreaSpecificToolTips( string toolTipFormatString, Primitive highlightPrimitive )
        {
            object[] oValues = (object[])highlightPrimitive.Value;

            if ( oValues == null )
                return "";

            int offset = 0, ltOffset = 0;
            string toRemove = "";

            if ( oValues[0] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_LEFT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_LEFT" ] = oValues[0];


            if ( oValues[2] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_RIGHT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_RIGHT" ] = oValues[2];

            chartCore.Environment[ "DATA_VALUE" ] = oValues[1];

            return toolTipFormatString;
        }

        /// <summary>
        /// The 3D area variant holds just two entries, left and right, and uses the left one as
        /// DATA_VALUE.
        /// </summary>
        private string DrawArea3DSpecificToolTips( string toolTipFormatString, Primitive highlightPrimitive )
        {
            object[] oValues = (object[])highlightPrimitive.Value;
            int offset = 0, ltOffset = 0;
            string toRemove = "";

            if ( oValues[0] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_LEFT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_LEFT" ] = oValues[0];

            if ( oValues[1] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_RIGHT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_RIGHT" ] = oValues[1];

            chartCore.Environment[ "DATA_VALUE" ] = oValues[0];

            return toolTipFormatString;
        }

        /// <summary>
        /// Heat map cells carry four corner values in the order top-left, top-right, bottom-left,
        /// bottom-right. A null corner has its placeholder removed. The top-left corner doubles as
        /// DATA_VALUE.
        /// </summary>
        private string DrawHeatMapSpecificToolTips( string toolTipFormatString, Primitive highlightPrimitive )
        {
            object[] oValues = (object[])highlightPrimitive.Value;
            int offset = 0, ltOffset = 0;
            string toRemove = "";

            if ( oValues[0] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_TOPLEFT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_TOPLEFT" ] = oValues[0];


            if ( oValues[1] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_TOPRIGHT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_TOPRIGHT" ] = oValues[1];

            if ( oValues[2] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_BOTTOMLEFT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_BOTTOMLEFT" ] = oValues[2];

            if ( oValues[3] == null )
            {
                offset = toolTipFormatString.IndexOf( "<DATA_VALUE_BOTTOMRIGHT" );
                if ( offset > -1 )
                {
                    ltOffset = toolTipFormatString.IndexOf( ">", offset );
                    toRemove = toolTipFormatString.Substring( offset, ltOffset - offset + 1 );
                    toolTipFormatString = toolTipFormatString.Replace( toRemove, "" );
                }
            }
            else
                chartCore.Environment[ "DATA_VALUE_BOTTOMRIGHT" ] = oValues[3];

            chartCore.Environment[ "DATA_VALUE" ] = oValues[0];

            return toolTipFormatString;
        }

        public void ResetClientSideEvents()
        {
            // Resets the existing ClientSideEvents object in place rather than replacing it.
            this.ClientSideEvents.Reset();
        }

        #region Event Subscription onto Object

        /// <summary>
        /// Derives the script directory from JavaScriptFileName by keeping everything through the
        /// last "/"; "/scripts/ig_webchart.js" gives "/scripts/". When that directory equals the
        /// built-in default path, a javaScriptDirectory entry from the web configuration section
        /// overrides it. The client script is then registered before base pre-render runs.
        /// </summary>
        protected override void OnPreRender( EventArgs e )
        {
             Hashtable ht = new Hashtable();

            string scriptPath = "";

            int slash = -1;
            if ( this.scriptURLpath != null )
            {
                if ( ( slash = this.scriptURLpath.LastIndexOf( "/" ) ) > -1 )
                    scriptPath = this.scriptURLpath.Substring( 0, slash + 1 );

            }
            if ( scriptPath == "/ig_common/20111/scripts/" )
            {
                Hashtable igwebHashTable = ConfigurationSettings.GetConfig( "infragistics.web" ) as Hashtable;
                if ( igwebHashTable != null )
                {
                    string jsSrc = igwebHashTable[ "javaScriptDirectory" ] as string;
                    if ( jsSrc != null && jsSrc.Length > 0 )
                        scriptPath = ( jsSrc + "/" ).Replace( "//", "/" );
                }
            }
            ht[ "{$scriptPath}" ] = Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl( scriptPath, this );

            // Registration happens only when script is enabled and the control sits on a Page.
            if ( JavaScriptEnabled && Page != null )
            {
                // Resource name for the Web control DLL
                string resFileNamespace = "Infragistics.WebUI.UltraWebChart.js.";
                string jsFileName = "ig_webchart.js";
                string path;

                // An empty script directory passes an empty file path. Otherwise the path is the
                // directory plus the file name, for example "/scripts/ig_webchart.js". The
                // embedded resource name is passed alongside in both cases.
                if ( scriptPath == "" )
                    path = "";
                else
                    path = "ig_webchart.js";

                Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude("", resFileNamespace + jsFileName, scriptPath + path, jsFileName, this,"IGWBC", typeof(UltraChart));

            }

            base.OnPreRender( e );
        }

        /// <summary>
        /// For example, with tooltips set to None, no ChartDataClicked handler and no client
        /// events, this is false unless Section508Compliant is set. Enabling any one of tooltips, a
        /// handler or a client event makes it true.
        /// </summary>
        private bool RenderActiveImage
        {
            get
            {
                // A plain image is enough only when tooltips are off, ChartDataClicked has no subscribers, and
                // no client-side event is set. Section508Compliant forces the active markup on
                // regardless.
                return !(tooltipAppearance.Display == WebTooltipDisplay.None
                 && ( ChartDataClicked == null || ChartDataClicked.GetInvocationList() == null || ChartDataClicked.GetInvocationList().Length <= 0 )
                  && this.ShouldSerializeClientSideEvents() == false) || 
					//Render html tag  , include script and other events when in 508 mode 
					this.Section508Compliant == true;
            }
        }

        /// <summary>
        /// Measures the pixel height of "M" in each axis's label font, counting an axis only when
        /// both it and its labels are visible. Returns the larger height, or 0 when neither counts;
        /// heights of 12.7 and 15.2 truncate to 12 and 15, giving 15.
        /// </summary>
        private int GetScrollBarExpansion( AxisAppearance axis1, AxisAppearance axis2 )
        {
            int first = 0;
            int second = 0;

            if ( axis1.Visible && axis1.Labels.Visible )
            {
                SizeF sf = Platform.GetStringSizePixels( "M", axis1.Labels.Font );
                first = (int)( sf.Height );
            }

            if ( axis2.Visible && axis2.Labels.Visible )
            {
                second = (int)( Platform.GetStringSizePixels( "M", axis2.Labels.Font ).Height );
            }

            return Math.Max( first, second );
        }

        private int RenderCount
        {
            set { this._RenderCount = value; }
            get { return this._RenderCount; }
        }

        /// <summary>
        /// Appends secuKey to the value stored under sessionKey, which grows from nothing, to a
        /// single string, to an array. For example, adding "a", "b", "c" stores "a", then
        /// {"a","b"}, then {"a","b","c"}. Duplicates are not checked, and nothing happens without
        /// an HttpContext and session.
        /// </summary>
        private void KeyIntoSession( string secuKey, string sessionKey )
        {
            if ( this.Context != null && this.Context.Session != null )
            {
                string sKeys = this.Context.Session[ sessionKey ] as string;
                if ( sKeys != null )
                {
                    this.Context.Session[ sessionKey ] = new string[] { sKeys, secuKey };
                }
                else
                {
                    // A stored value that is neither a string nor a string array falls through to
                    // the last branch and is overwritten with secuKey alone.
                    string[] sarrKeys = this.Context.Session[ sessionKey ] as string[];
                    if ( sarrKeys != null )
                    {
                        string[] newKeys = new string[ sarrKeys.Length + 1 ];
                        sarrKeys.CopyTo( newKeys, 0 );
                        newKeys[ newKeys.Length - 1 ] = secuKey;
                        this.Context.Session[ sessionKey ] = newKeys;
                    }
                    else
                    {
                        this.Context.Session[ sessionKey ] = secuKey;
                    }
                }
            }
        }

        #endregion
    }
}
