/*
 * Runs an ASP.NET data-bound chart control. Construction validates the license, builds the
 * appearance objects, then creates the chart core, the renderers and the cached layers, in that
 * order because later steps read earlier ones. The getChartType accessor starts out reading the
 * local chartType field and switches to the core's ChartType once the core exists. Preset saving
 * raises a flag around the serializer so the component can report that a save is in progress. View
 * state works by diff: OnInit snapshots the control's properties, SaveViewState stores only the
 * changes since that snapshot, and LoadViewState hands the stored state back to the same helper.
 */
using System;
using Infragistics.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Collections;
using System.Reflection;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Render;
using Infragistics.UltraChart.Render.ActiveImage;
using System.Xml;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.IO;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Data.Common;
using Infragistics.WebUI.UltraWebChart.WebChartHelper; 
using System.Security.Permissions;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Data.Util;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.WebUI.Shared;
using Infragistics.UltraChart.Data;

namespace Infragistics.WebUI.UltraWebChart
{
	/// <summary>
	/// Class UltraChart
	/// </summary>
	public partial class UltraChart : DataBoundControl, IChartComponent, IPostBackEventHandler, Infragistics.WebUI.Design.IGetClientSideEvents, Infragistics.WebUI.Design.IProvideDesignTimeHtml, ISupportPresetSerialization, IUltraLicensedComponent
	{
		/// <summary>
		/// Transform built once at construction, when CreateChart calls unit() on it.
		/// </summary>
		private Matrix3D stackXform = new Matrix3D();
		/// <summary>
		/// Preset mask document, loaded lazily by FilterDocument. It stays null until a load
		/// succeeds, so a failed or missing resource is tried again on the next access.
		/// </summary>
		private XmlDocument filterDoc;

		/// <summary>
		/// Holds the raw state object last passed to LoadViewState, cast to a Hashtable.
		/// </summary>
		private Hashtable classHashTable = new Hashtable();
		private ArrayList propsToRemove = new ArrayList();

		private bool _IsSavingPreset = false;
		private bool _ChartInitilizing = false;

		/// <summary>
		/// One title per edge, indexed as CreateAppearanceObjects fills them: 0 top, 1 left, 2
		/// right, 3 bottom.
		/// </summary>
		private TitleAppearance[] titleAppearance = new TitleAppearance[4];
		/// <summary>
		/// Sized to the number of ChartType values and indexed by (int)ChartType, so every numeric
		/// value used as an index must be below that count. Chart types with no appearance created
		/// for them keep a null slot.
		/// </summary>
		private ChartTypeAppearance[] chartTypeAppearance = new ChartTypeAppearance[Enum.GetValues(typeof(Infragistics.UltraChart.Shared.Styles.ChartType)).Length];

		/// <summary>
		/// View-state helper: it snapshots properties in OnInit, diffs them in SaveViewState and
		/// re-applies the diff in LoadViewState.
		/// </summary>
		private WebChartHelper.UltraWebChartDVS dvs;
		private UltraLicense license;
		private string imagePipePageName = "ImagePipe.aspx";
		private string scriptURLpath = "";
		private bool javaScriptEnabled = true;

		private string mChartImagesPath = "ChartImages";

		private Infragistics.UltraChart.Core.ChartCore chartCore;
		private Infragistics.UltraChart.Core.Layers.ChartLayer	chartLayer		= null;
		private Infragistics.UltraChart.Core.Layers.TitleLayer	titleLayer		= null;
		private Infragistics.UltraChart.Core.Layers.BorderLayer borderLayer		= null;
		private Infragistics.UltraChart.Core.Layers.AdornmentLayer	adornmentLayer	= null;
		private Infragistics.UltraChart.Shared.Styles.ChartType chartType;
		private CIMMap map = new CIMMap();
		/// <summary>
		/// Pixel size starts at the library default and is pushed into chartCore by CreateChart.
		/// </summary>
		private int WidthInPix	= DefaultConstants.D_ChartSize.Width;
		private int HeightInPix = DefaultConstants.D_ChartSize.Height;

		private System.EventHandler eventHandler1;

		private System.EventHandler eventHandler2;
		private Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler invalidDataHandler;
		private ChartTypeChangedEventHandler chartTypeChangedHandler;
		private Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler chartDataInvalidHandler;
		private Infragistics.UltraChart.Shared.Events.FillSceneGraphEventHandler fillSceneGraphHandler;
		private Infragistics.UltraChart.Shared.Events.ChartDataClickedEventHandler chartDataClickedHandler;
		private Infragistics.UltraChart.Shared.Events.ChartDataClickedEventHandler chartDataClickedHandler2;
		private string oldAxisLabel;
		private Infragistics.UltraChart.Shared.Styles.ChartType oldChartType;
		private Infragistics.UltraChart.Resources.Appearance.BorderAppearance borderAppearance;
		private Infragistics.UltraChart.Resources.Appearance.LegendAppearance legendAppearance;
		private Infragistics.UltraChart.Resources.Appearance.ColorAppearance colorAppearance;
		private Infragistics.UltraChart.Resources.Appearance.ChartGridAppearance gridAppearance;
		private Infragistics.UltraChart.Resources.Appearance.DataAppearance dataAppearance;
		private Infragistics.UltraChart.Resources.Appearance.WebTooltipAppearance tooltipAppearance;
		private Infragistics.UltraChart.Resources.Appearance.View3DAppearance view3dAppearance;
		private Infragistics.UltraChart.Resources.Appearance.StackAppearance stackAppearance;
		private Infragistics.UltraChart.Resources.Appearance.DrillDownAppearance drillAppearance;
	    private WebEventAppearance webEventAppearance;
		private WebDeploymentScenario deploymentScenario;

		private string imgurl;

		private string[] userLayerIndex;
		internal ChartRender renderCS;
		internal ChartRenderPDF renderPDF;
		private SvgContainer svgContainer;
		private FlashContainer flashContainer;
		private ActiveImageRender renderAI;
		/// <summary>
		/// Reads the current chart type. CreateChart points it first at GetChartTypePreCore and
		/// then, once chartCore exists, at GetChartTypePostCore.
		/// </summary>
		private ChartTypeAccessor getChartType;
		private InterpolateValuesEventHandler interpolateValuesHandler;
		private bool mEnableScrollBar = false;
		private string _ScrollBarImagesPrefix;		
		private int _RenderCount = 0;
		private string _version;
		private Infragistics.UltraChart.Resources.Appearance.OverrideAppearance _override;

		private Infragistics.UltraChart.Resources.Appearance.EffectsAppearance _effects;

		private Infragistics.UltraChart.Resources.Appearance.AnnotationsAppearance _annotations;
		private bool crosshair = false;
		private System.Drawing.Color crosshairColor = Color.Blue;
		private string backgroundImageFilename = "";
		private Infragistics.UltraChart.Shared.Styles.CacheLevel cacheLevel;

		private bool _ForceDesignMode = false;
		private System.Drawing.Drawing2D.SmoothingMode _SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		#region Overrides

		/// <summary>
		/// Disposes of the contents of the control. Called explicitly by user code or during garbage collection.
		/// </summary>
		/// <remarks>
		/// <p class="body">If you are overriding this method and explicitly disposing of the control, call the <b>Dispose</b> method on member variables first. Finally, call the base class <b>Dispose</b> method and set your member variables to null so that they can be garbage collected.</p>
		/// </remarks>
		public override void Dispose()
		{
			// Base disposal runs first. The handlers the data objects attached to their tables and
			// views are then removed, so those data sources no longer hold references back into
			// this chart.
			base.Dispose();
			
			//removing DV and TV event handlers.
			this.Data.RemoveTableEventHandlers();
			this.Series.RemoveDataViewEventHandlers();

			// Dropping the scene graph releases the primitives from the last render.
			this.chartCore.SetSceneGraph(null);

			this.map = null;

			if (this.renderCS != null)
			{
				this.renderCS.Dispose();
			}
		}

		/// <summary>
		/// Returns HTML for design mode which represents display output of the control.
		/// </summary>
		/// <returns>HTML for design mode preview of control display</returns>
		public string GetDesignTimeHtml()
		{
			// Forces design-mode behaviour while the preview renders, so paths such as
			// OnInterpolateValues take their design-time branch. It is reset before the method
			// returns normally.
			this.ForceDesignMode =  true;

			// The builder is reused as the result holder. Whatever it contains is replaced by the
			// img tag built below.
			StringBuilder error = new StringBuilder("<!-- error generating design time html -->");

			// ChangeExtension only rewrites the string, so the image goes to a sibling path ending
			// in .png, not into the temp file GetTempFileName created.
			string imageFile = Path.ChangeExtension(System.IO.Path.GetTempFileName(), "png");
	
			StringBuilder style = new StringBuilder();
			// Copies the control's inline style into the preview tag. For example, Width 300px and
			// Height 200px become "width:300px; height:200px; ".
			foreach (string key in this.Style.Keys)
			{
				style.Append(key + ":" + this.Style[key] + "; ");
			}

			try
			{
				// attempt to render image 
				this.SaveTo(imageFile, System.Drawing.Imaging.ImageFormat.Png);
			}
			catch (Exception ex)
			{
				// set error message if image could not be rendered
				error.Remove(0, error.Length);
				error.Append("Exception: " + ex.Message + " @" + ex.StackTrace);
                // The exception is rethrown only when no non-empty PNG exists. If SaveTo wrote
                // bytes before failing, the partial image is still shown.
                if (!(System.IO.File.Exists(imageFile) && new System.IO.FileInfo(imageFile).Length > 0))
				{
					throw ex;
				}
			}

			error.Remove(0, error.Length);
			error.Append("<img src=\"" + "file://" + imageFile + "\" " + "style=\"" + style + "\">");

			this.ForceDesignMode =  false;

			return error.ToString();
		}
		#endregion Overrides
		#region IPresetSerializable
		
		#region FilterDocument

		XmlDocument ISupportPresetSerialization.FilterDocument
		{
			get
			{	
				// The cached document is returned without touching the embedded resource again.
				if(this.filterDoc != null)
					return this.filterDoc;

				XmlDocument doc = null;
				System.IO.Stream stream = null;
				System.Xml.XmlTextReader reader = null;

				try
				{					
					// Reads the mask from the manifest resources of this assembly. A missing
					// resource returns null without caching anything.
					stream = typeof(UltraChart).Assembly.GetManifestResourceStream("Infragistics.WebUI.UltraWebChart.UltraWebChartPresetMask.xml");
					if(stream == null)
						return null;

					reader = new XmlTextReader(stream);
					if(reader != null)
					{
						doc = new XmlDocument();
						doc.Load(reader);
					}

					// Assigned only after Load succeeds, so a parse exception leaves the cache
					// null and the getter returns null.
					this.filterDoc = doc;
				}
				catch(Exception)
				{}
				finally
				{
					// The reader is closed before the stream it wraps, and both are closed whether
					// loading succeeded or threw.
					if(reader != null)
						reader.Close();
					reader = null;
					
					if(stream != null)
						stream.Close();
					stream = null;
				}


				return this.filterDoc;
			}
		}
		#endregion //FilterDocument

		#region IsSavingPreset
		/// <summary>
		/// Set only for the length of a Serializer.SavePreset call. The explicit IChartComponent
		/// property below exposes it read-only.
		/// </summary>
		private bool IsSavingPreset
		{
			get
			{
				return this._IsSavingPreset;
			}
			set
			{
				this._IsSavingPreset = value;
			}
		}

		bool Infragistics.UltraChart.Resources.IChartComponent.IsSavingPreset
		{
			get
			{
				return this._IsSavingPreset;
			}
		}

		#endregion //IsSavingPreset

		#region SavePreset
		/// <summary>
		/// Saves the preset to the specified filepath
		/// </summary>
		/// <param name="filePath">Full path to the file to save to.</param>
		/// <param name="name">The name of the preset. This information will be recorded in the file.</param>
		/// <param name="desc">The description of the preset. This information will be recorded in the file</param>
		/// <param name="presetType">The type of the preset file that should be saved.</param>
		public void SavePreset(string filePath, string name, string desc, Infragistics.WebUI.Util.Serialization.PresetType presetType)
		{
			// The flag is raised before serializing, so any check through
			// IChartComponent.IsSavingPreset during the save sees true. The stream and TextWriter
			// overloads use the same pattern.
			this.IsSavingPreset = true;
			Serializer.SavePreset(this,filePath, name, desc, presetType);
			this.IsSavingPreset = false;
		}
		/// <summary>
		/// Saves the preset to the specified text writer
		/// </summary>
		/// <param name="textWriter">The text writer to write to.</param>
		/// <param name="name">The name of the preset. This information will be recorded in the file.</param>
		/// <param name="desc">The description of the preset. This information will be recorded in the file</param>
		/// <param name="presetType">The type of the preset file that should be saved.</param>
		public void SavePreset(System.IO.TextWriter textWriter, string name, string desc, PresetType presetType)
		{
			this.IsSavingPreset = true;
			Serializer.SavePreset(this,textWriter, name, desc, presetType);
			this.IsSavingPreset = false;
		}
		/// <summary>
		/// Saves the preset to the specified stream
		/// </summary>		
		/// <param name="stream">The stream to save the preset to.</param>
		/// <param name="name">The name of the preset. This information will be recorded in the file.</param>
		/// <param name="desc">The description of the preset. This information will be recorded in the file</param>
		/// <param name="presetType">The type of the preset file that should be saved.</param>
		public void SavePreset(System.IO.Stream stream, string name, string desc, PresetType presetType)
		{
			this.IsSavingPreset = true;
			Serializer.SavePreset(this,stream, name, desc, presetType);
			this.IsSavingPreset = false;
		}

		#endregion //SavePreset

		#region LoadPreset
		/// <summary>
		/// Loads the preset from the specified file
		/// </summary>
		/// <param name="filePath">The full path to the preset file.</param>
		public void LoadPreset(string filePath, bool reset)
		{
			// The reset argument is passed through unchanged to the serializer together with the
			// file path. The stream and reader overloads follow the same pattern.
			Serializer.LoadPreset(this,filePath, reset);			
		}
		/// <summary>
		/// Loads the preset from the specified stream
		/// </summary>
		/// <param name="stream">The stream to read from.</param>
		public void LoadPreset(System.IO.Stream stream, bool reset)
		{
			Serializer.LoadPreset(this,stream, reset);
		}
		/// <summary>
		/// Loads the preset from the specified reader
		/// </summary>
		/// <param name="reader">The reader to read from.</param>
		public void LoadPreset(System.IO.TextReader reader, bool reset)
		{
			Serializer.LoadPreset(this,reader, reset);
		}
		#endregion //LoadPreset

		#endregion //IPresetSerializable

		#region IScrollableControl
		/// <summary>
		/// <see cref="Infragistics.UltraChart.Resources.IChartComponent.BeginInit"/>
		/// </summary>
		public void BeginInit()
		{			
			// Marks a batch of property changes. EndInit clears the mark and requests a single
			// invalidation.
			_ChartInitilizing = true;
		}

		/// <summary>
		/// <see cref="Infragistics.UltraChart.Resources.IChartComponent.EndInit"/>
		/// </summary>
		public void EndInit()
		{
			// The flag is cleared before invalidating, so the redraw request at LayerLevelCache is
			// made with initialisation already over.
			_ChartInitilizing = false;
			((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
		}
		#endregion

		#region UserInterface

		/// <remarks> <p class="note"><b>Note:</b>To use this feature, you need to set the <b>EnableClientSideEvents</b> property to true.</p> </remarks>
		public object GetClientSideEvents()
		{
			// Hands back the WebEventAppearance created in CreateAppearanceObjects as the object
			// that holds client-side event settings.
			return this.webEventAppearance;
		}
		#endregion

		#region IScrollable

		/// <summary>
		/// <see cref="Infragistics.UltraChart.Resources.IChartComponent.GetClientSideControlName"/>
		/// </summary>		
		public string GetClientSideControlName()
		{
			// The server ID doubles as the client-side control name, so the two always match.
			return this.ID;
		}
		#endregion

		#region Scrollbars
		internal Infragistics.UltraChart.Core.ChartCore ChartCore
		{
			get
			{
				return this.chartCore;
			}
			set
			{
				this.chartCore = value;
			}
		}

		/// <summary>
		/// Returns slider that controls zooming or scrolling features of the UltraChart.
		/// </summary>
		/// <remarks>
		/// <p class="note">Zooming or scrolling features need to be enabled via <see cref="Primitives.ScrollBar"/></p>
		/// </remarks>
		public ScrollBar ChartScrollBar
		{
			get
			{
				// Delegates to the core. This relies on chartCore having been assigned by
				// CreateChart.
				return this.ChartCore.ChartScrollBar;
			}
		}

		#endregion Scrollbars
		#region Events

		/// <summary>
		/// Deprecated. Please use <see cref="Infragistics.WebUI.UltraWebChart.UltraChart.InvalidDataReceived"/> instead.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("Please use InvalidDataReceived event instead.")]
		public event Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler invalidData
		{
			// Lock-free subscribe: read the handler, combine it with the new delegate, and publish
			// with CompareExchange. If another thread replaced the field in between, current
			// differs from previous and the loop retries on the newer list. For example, with A
			// stored, A+B is written only if the field still holds A.
			add
			{
				Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler previous;
				Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler current = invalidDataHandler;
				do
				{
					previous = current;
					Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler combined = (Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler) Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange<Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler>(ref invalidDataHandler, combined, previous);
				}
				while (current != previous);
			}
			remove
			{
				// Same retry loop as add, but using Delegate.Remove. Removing a delegate that is
				// not subscribed leaves the list unchanged.
				Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler previous;
				Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler current = invalidDataHandler;
				do
				{
					previous = current;
					Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler combined = (Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler) Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange<Infragistics.UltraChart.Shared.Events.InvalidDataEventHandler>(ref invalidDataHandler, combined, previous);
				}
				while (current != previous);
			}
		}
		
		/// <summary>
		/// Private event using the same CompareExchange loop over chartTypeChangedHandler, so
		/// subscriptions from several threads are not lost.
		/// </summary>
		private event ChartTypeChangedEventHandler ChartTypeChanged
		{
			add
			{
				ChartTypeChangedEventHandler previous;
				ChartTypeChangedEventHandler current = this.chartTypeChangedHandler;
				do
				{
					previous = current;
					ChartTypeChangedEventHandler combined = (ChartTypeChangedEventHandler) Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange<ChartTypeChangedEventHandler>(ref this.chartTypeChangedHandler, combined, previous);
				}
				while (current != previous);
			}
			remove
			{
				ChartTypeChangedEventHandler previous;
				ChartTypeChangedEventHandler current = this.chartTypeChangedHandler;
				do
				{
					previous = current;
					ChartTypeChangedEventHandler combined = (ChartTypeChangedEventHandler) Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange<ChartTypeChangedEventHandler>(ref this.chartTypeChangedHandler, combined, previous);
				}
				while (current != previous);
			}
		}
		#endregion // Events

		#region Cache containment between redraw cycles

		/// <summary>
		/// Each chart instance gets its own accessibility appearance object, created at field
		/// initialisation before the constructor body runs.
		/// </summary>
		private Infragistics.UltraChart.Resources.Appearance.Section508WebAppearance _Section508 = new Infragistics.UltraChart.Resources.Appearance.Section508WebAppearance();

		#endregion //Cache containment between redraw cycles
		#region ctor

		/// <summary>
		/// Constructs a new instance of <see cref="UltraChart"/>.
		/// </summary>
		/// <param name="ID">ID property value</param>
		public UltraChart(string ID)
		{
			// ID is assigned before CreateChart, so anything built during construction already
			// sees the control's ID.
			this.ID = ID;

			CreateChart();
		}

		/// <summary>
		/// Constructs a new instance of <see cref="UltraChart"/>.
		/// </summary>
		public UltraChart()
		{
			CreateChart();
		}

		private bool _Section508Compliant = false;
		private System.Drawing.Text.TextRenderingHint _TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
		/// <summary>
		/// Builds the whole chart. The order matters: appearances first, then the core that is
		/// given this component, then renderers and layers that depend on the core.
		/// </summary>
		private void CreateChart()
		{
			// LicenseManager.Validate throws LicenseException when no valid license is granted, so
			// construction stops here in that case.
			this.license = (UltraLicense)LicenseManager.Validate(typeof(UltraChart), this);

			// chartCore does not exist yet, so chart-type queries made while the appearances and
			// core are being built are answered from the local chartType field.
			this.getChartType = new ChartTypeAccessor( this.GetChartTypePreCore );

			this.CreateAppearanceObjects();
            
			this.chartCore	= new Infragistics.UltraChart.Core.ChartCore(this);
			this.renderAI	= new ActiveImageRender(this,chartCore);
			this.svgContainer = new SvgContainer();
			this.flashContainer = new FlashContainer();

			// From here on, the chart type comes from the core, which is now the authoritative
			// source.
			this.getChartType = new ChartTypeAccessor(  this.GetChartTypePostCore );

			this.dvs = new WebChartHelper.UltraWebChartDVS(); 

			// Gives the core the default pixel size from the fields above.
			this.chartCore.SetSize(this.WidthInPix, this.HeightInPix);

			this.chartCore.Environment["WEB_VERSION"] = "5.0";

			string ver = "";

			// The version string is built piecewise and ends as "RELEASE GAC_ABLE " with a
			// trailing space.
			ver += "RELEASE ";
				
			ver += "GAC_ABLE ";

			this.chartCore.Environment["VERSION_TYPE"] = ver;

			// Created after the core and environment are set up, since both take the finished
			// component.
			this.renderCS	= new ChartRender(this);
			this.renderPDF	= new ChartRenderPDF(this);

			// Caches the core's four layers as fields, so later code does not have to fetch them
			// from chartCore each time.
			this.chartLayer		= chartCore.GetChartLayer();
			this.titleLayer		= chartCore.GetTitleLayer();
			this.borderLayer	= chartCore.GetBorderLayer();
			this.adornmentLayer	= chartCore.GetAdornmentLayer();

			this.UpdateComponentDesigner(); // To update accessibility setting for ChartDesignerDialog.

			// These objects are created only for their static-constructor side effects and are
			// discarded at once.
			new ArrayToChartAdapter(new double[]{1,2}); // Static constructor... To resovle VS.NET designer lag!!!
			new CIMMap(); //-> Another Static constructor...

			this.stackXform.unit();

			// Built last among the helpers, after every appearance, layer and renderer already
			// exists.
			this.deploymentScenario = new WebDeploymentScenario( this );

			
			// Y-axis labels default to horizontal text.
			this.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
		}

		/// <summary>
		/// Used only during construction, before chartCore exists.
		/// </summary>
		private Infragistics.UltraChart.Shared.Styles.ChartType GetChartTypePreCore() 
		{
			return this.chartType;
		}
		/// <summary>
		/// Returns the core's chart type. It would throw if called while chartCore is null.
		/// </summary>
		private Infragistics.UltraChart.Shared.Styles.ChartType GetChartTypePostCore() 
		{
			return this.chartCore.ChartType;
		}
		
		/// <summary>
		/// Every appearance receives this component as its owner. The chartTypeAppearance slots are
		/// keyed by ChartType, and types not listed here stay null.
		/// </summary>
		private void CreateAppearanceObjects()
		{
			#region Create appearance objects and register them with the IChartComponent manager

			this.stackAppearance = new StackAppearance(this);
			this.borderAppearance = new BorderAppearance(this);
			this.gridAppearance = new ChartGridAppearance(this);
			this.legendAppearance = new LegendAppearance(this);
			this.view3dAppearance = new View3DAppearance(this);

			// The left and right titles face outward with vertical text, while the top and bottom
			// titles stay horizontal.
			this.titleAppearance[0] = new TitleAppearance(this, Infragistics.UltraChart.Shared.Styles.TitleLocation.Top, Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal);
			this.titleAppearance[1] = new TitleAppearance(this, Infragistics.UltraChart.Shared.Styles.TitleLocation.Left, Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing);
			this.titleAppearance[2] = new TitleAppearance(this, Infragistics.UltraChart.Shared.Styles.TitleLocation.Right, Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalRightFacing);
			this.titleAppearance[3] = new TitleAppearance(this, Infragistics.UltraChart.Shared.Styles.TitleLocation.Bottom, Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal);

			this.dataAppearance			= new DataAppearance(this);
			this.tooltipAppearance		= new WebTooltipAppearance(this);

			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.LineChart] = new LineChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.BoxChart] = new BoxChartAppearance( this ) ;
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.ProbabilityChart] = new ProbabilityChartAppearance( this ) ;
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.PointChart3D] = new PointChart3DAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.FunnelChart] = new FunnelChartAppearance( this );
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.FunnelChart3D] = new Funnel3DAppearance( this );
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.PyramidChart] = new PyramidChartAppearance( this );
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.PyramidChart3D] = new Pyramid3DAppearance( this );
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.ConeChart3D] = new Cone3DAppearance( this );
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.SplineAreaChart3D] = new SplineAreaChart3DAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.SplineChart3D] = new SplineChart3DAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.HistogramChart] = new HistogramChartAppearance( this );
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.TreeMapChart] = new TreeMapChartAppearance( this );
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart] = new ScatterChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.BarChart] = new BarChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart] = new ColumnChartAppearance(this);	
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.BubbleChart] = new BubbleChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.AreaChart] = new AreaChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.HeatMapChart] = new HeatMapChartAppearance(this);
			// The 3D heat map gets its own instance of the same appearance class as the 2D heat
			// map, so their settings are independent.
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.HeatMapChart3D] = new HeatMapChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.ColumnLineChart] = new ColumnLineChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.ScatterLineChart] = new ScatterLineAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.PieChart] = new PieChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.RadarChart] = new RadarChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.DoughnutChart] = new DoughnutChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.SplineChart] = new SplineChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.SplineAreaChart] = new SplineAreaChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.CandleChart] = new CandleChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.BarChart3D] = new BarChart3DAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart3D] = new ColumnChart3DAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.SplineChart] = new SplineChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.GanttChart] =new GanttChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.PolarChart] = new PolarChartAppearance(this);
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.ParetoChart] = new ParetoChartAppearance(this);
			

			this.drillAppearance = new DrillDownAppearance(this);
		    this.webEventAppearance = new WebEventAppearance();
            this.colorAppearance = new ColorAppearance(this);
			this._annotations = new AnnotationsAppearance(this);
			this._effects = new EffectsAppearance(this);

			// The composite chart's appearance is created last, after the drill-down, event,
			// colour, annotation and effects objects.
			this.chartTypeAppearance[(int)Infragistics.UltraChart.Shared.Styles.ChartType.Composite] = new CompositeChartAppearance(this);

			#endregion // Create appearance objects and register them with the IChartComponent manager
		}
		#endregion

		/// <summary>
		/// Occurs when the <see cref="UltraChart"/> is requesting interpolated values from <see cref="ChartDataCache"/>.
		/// </summary>
		/// <remarks><see cref="InterpolateValuesEventArgs"/> are exposed within this event.</remarks>
		public event Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler InterpolateValues
		{
			add
			{
				Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler previous;
				Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler current = interpolateValuesHandler;
				do
				{
					previous = current;
					Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler combined = (Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler) Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange<Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler>(ref interpolateValuesHandler, combined, previous);
				}
				while (current != previous);
			}
			remove
			{
				Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler previous;
				Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler current = interpolateValuesHandler;
				do
				{
					previous = current;
					Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler combined = (Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler) Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange<Infragistics.UltraChart.Shared.Events.InterpolateValuesEventHandler>(ref interpolateValuesHandler, combined, previous);
				}
				while (current != previous);
			}
		}

		#region IChartComponent Members
		/// <summary>
		/// Without a subscriber, a running page gets an InvalidOperationException with a resource
		/// message. In design mode the call does nothing, so the preview can still render.
		/// </summary>
		void Infragistics.UltraChart.Resources.IChartComponent.OnInterpolateValues(InterpolateValuesEventArgs e)
		{
			if ( this.interpolateValuesHandler == null )
			{
				if( !IsDesignMode() )
				{
					throw new System.InvalidOperationException( Infragistics.UltraChart.Resources.SR.GetString("SR_2001") );
				}
			}
			else
			{
				// The handler receives this chart as the sender and fills the interpolated values
				// into e.
				this.interpolateValuesHandler(this,e);
			}
		}
		#endregion

		#region base overrides
		/// <summary>
		/// Handles initialization and work specific to the ChartControl that needs to take place prior
		/// to the Init event.
		/// </summary>
		/// <param name="evt"></param>
		protected override void OnInit( EventArgs evt)
		{
			// The snapshot is taken before base.OnInit, so the baseline holds the properties
			// already set at that point. Later SaveViewState stores only what changed after it.
			if (this.EnableViewState == true)
				this.dvs.TakeSnapshotOfState(this);

			if (this.chartCore != null)
			{
				// Composite-chart layers and legends are set up before the Init event is raised to
				// page code.
				this.chartCore.InitializeLayersAndLegendsForCompositeChart();
			}

			base.OnInit( evt );
		}
		#endregion

		#region ViewState saving and restore				
		/// <summary>
		/// Restores state only when view state is enabled. The cast throws if the stored state is
		/// not a Hashtable.
		/// </summary>
		protected override void LoadViewState(object state )
		{
			if (this.EnableViewState == true)
			{
				this.classHashTable = (Hashtable)state;

				// Chart type and X label format are recorded before dvs re-applies stored changes,
				// so they keep the values from before the restore.
				this.oldChartType = this.ChartType;
				this.oldAxisLabel = this.Axis.X.Labels.ItemFormatString;

				this.dvs.LoadViewState(this, state);
			}
		}

		/// <summary>
		/// Returns null when view state is disabled. Otherwise it returns only the properties that
		/// differ from the OnInit snapshot.
		/// </summary>
		protected override object SaveViewState()
		{
			object s = null;
			if (this.EnableViewState == true)
			{
				s = this.dvs.GetChangesSinceLastSnapshot(this);
			}
				
			//Return the state to be saved
			return s;
		}
		#endregion // ViewState saving and restore

	}

}
