using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using System.Drawing.Design;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using System.Data;
using Infragistics.Win.UltraWinChart;
using Infragistics.Shared;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// A series referes to the individual collection of data points
	/// that make up a chart. All data points within a specific series
	/// will share common properties.
	/// </summary>
    [Editor("Infragistics.UltraChart.Resources.Editor.DataPointCollectionEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
    [TypeConverter(typeof(Infragistics.UltraChart.Resources.Editor.ChartCollectionObjectConverter))]
	public abstract class SeriesBase : ISeries, ICloneable, IProvideChartComponent 
	{
		#region Fields

		private string _Key = "";
		private string _Label = "";
        private Infragistics.UltraChart.Resources.IChartComponent _ChartComponent;
        private PaintElementCollection _Palette;

        /// <summary>
        /// Keeps every handler hooked to the source view so they can all be unhooked later, even if
        /// the data source changes in between.
        /// </summary>
        System.Collections.ArrayList ListChangedDelegates = new System.Collections.ArrayList();
        DataView ListChangedView;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        protected SeriesBase()
            : this(null)
        {
        }

        #endregion
        
        #region Virtual Methods

        protected abstract ISeries OnClone();
        public abstract IProvideDataPoints ProvidePoints();
        protected abstract SeriesDataAppearance GetDataAppearance();

        #endregion // Virtual Methods

        #region Public Properties

        #region Key
        /// <summary>
        /// Gets or sets the Key of the UltraChart Data Series
        /// </summary>
        /// <remarks>
        /// <p class="body">The <b>Key</b> is similar to the CellKeyValue in a Grid or the ComboBoxItemValue in a DropDown. 
        /// It is the value that is stored for the item when an item is chosen from the dropdown list.</p>
        /// </remarks>
        [LocalizedDescription("SR_20053_31")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        public virtual string Key
        {
            get { return _Key; }
            set { _Key = value;}
        }
        #endregion

		
		#endregion //public properties

		#region Protected Member Methods
		/// <summary>
		/// Initializes a new instance of SeriesBase.
		/// </summary>
		protected SeriesBase(Infragistics.UltraChart.Resources.IChartComponent chartComponent)
		{
			this._ChartComponent = chartComponent;
            // The palette shares the series' chart component from the start.
            this._Palette = new PaintElementCollection (chartComponent);
		}
        private bool _Visible = true;

        protected void SetPEs (PaintElementCollection pes)
		{
			// A replacement palette is pointed at this series' component, overriding any component
			// it carried.
			this._Palette = pes;
			this._Palette.Component = this.ChartComponent;
		}
		#endregion
		#region Public Properties & Methods

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Infragistics.UltraChart.Resources.IChartComponent ChartComponent
		{
			get { return _ChartComponent; }
			set 
            {
				_ChartComponent = value;
                // The palette only takes the new component if it has none, so an explicitly set
                // one is kept.
                if (this.PEs.Component == null)
                    this.PEs.Component = value;
                // Points are told about the new component too, when they can accept one.
                IProvideChartComponent provide = this.ProvidePoints() as IProvideChartComponent;
				if (provide != null)
					provide.ChartComponent = this.ChartComponent;
			}
		}

        [Editor("Infragistics.UltraChart.Resources.Editor.PaintElementCollectionEditor, Fensarix.Win.UltraChart.v19.1.Design, Version=19.1.20191.294, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("SR_20053_32")]
        public virtual PaintElementCollection PEs
        {
            get
            {
                return this._Palette;
            }
        }

        /// <summary>
        /// The ToString operator is overriden to return the name of the 
        /// series typically displayed within the designer.
        /// </summary>
        /// <returns>A string that can be used to identify the series</returns>
        public override string ToString() { return this.Key; }

        #region ICloneable

		object ICloneable.Clone () 
		{
            return this.OnClone();
		}


		#endregion // ICloneable

        /// <summary>
        /// Gets or sets the label for the series
        /// </summary>
        /// <remarks>
        /// <p class="body">If a series label is specified, it is used in the path/ancestry of an item (like a data point) to uniquely identify it.</p>
        /// <p class="body">When not set, the key of the series is used.</p>
        /// <p class="body">Note that the format is order and depth sensitive in that it is [Primary Key = Primary Label]/[Child Key = Child Label]/.../[Series Key = Series Label]</p>
        /// </remarks>
        /// <seealso cref="SeriesBase.Key"/>
        [LocalizedDescription("SR_20053_33")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [Localizable(true)]
        [NotifyParentProperty(true)]

        public virtual string Label
        {
            get { return this._Label; }
            set { this._Label = value; }
        }

        /// <summary>
        /// Gets the data points which belong within this series
        /// </summary>
        /// <returns>IProvideDataPoints interface implemented by an object which provides data points</returns>
        IProvideDataPoints ISeries.GetPoints()
        {
            return this.ProvidePoints();
        }

		protected virtual void InitializeData()
		{
			// Removes only data-bound points before rebinding; points added by hand are kept.
			IProvideDataPoints points = this.ProvidePoints();
			if (points is DataPointCollection)
				{
				DataPointCollection dpCollection = (DataPointCollection)points;
					for (int i = 0; i < points.Count; i++)
					{
					DataPointBase point = points[i] as DataPointBase;
						if (point != null && point.DataBound)
						{
							dpCollection.Remove(point);
							// Step back after a removal so the element shifted into this index is
							// not skipped.
							i--;
						}
					}
				}
		}

        public virtual void DataBind()
        {
            // Old bound points are cleared and old handlers unhooked before a new handler is
            // added, so repeated DataBind calls do not stack handlers or duplicate points.
            this.InitializeData();
            this.ClearListChangedEventHandlers();
            this.ListChanged += new ListChangedEventHandler(BindingListChanged);
        }

        private DataView GetSourceDataView()
        {
            // Only a DataTable source yields a view; any other source gives null and no change
            // events are hooked.
            Object source = this.GetDataAppearance().DataSource;

            if (source is DataTable)
            {
                DataTable table = (DataTable)source;

                return table.DefaultView;

            }

            return null;
        }

        private event ListChangedEventHandler ListChanged
        {
            add
            {
                // With no DataTable source, the add does nothing, so the handler is neither hooked
                // nor recorded.
                DataView dataView = this.GetSourceDataView();
                if (dataView != null)
                {
                    dataView.ListChanged += value;
                    this.ListChangedDelegates.Add(value);
                    this.ListChangedView = dataView;
                }
            }
            remove
            {
                DataView dataView = this.ListChangedView;
                if (dataView != null)
                {
                    // Removes from the view the handler was hooked to, even after the source
                    // changed.
                    dataView.ListChanged -= value;
                    this.ListChangedDelegates.Remove(value);
                }
                
            }

        }
		


        internal void ClearListChangedEventHandlers()
        {
            // Handlers are unhooked from the view they were hooked to, and the record list is
            // always emptied.
            DataView dataView = this.ListChangedView;

            if (dataView != null)
            {
                foreach (ListChangedEventHandler dlgt in this.ListChangedDelegates)
                {
                    dataView.ListChanged -= dlgt;
                }
            }

            this.ListChangedDelegates.Clear();
        }

        private void BindingListChanged(object sender, ListChangedEventArgs e)
        {
            // Data changes redraw at layer cache level, and only once a chart component is
            // attached.
            if (null != this.ChartComponent)
                this.ChartComponent.Invalidate(Shared.Styles.CacheLevel.LayerLevelCache);
        }

        public virtual void SetNoUpdate(bool noUpdate)
        {
            // Only a DataPointCollection supports suspending updates; other point providers are
            // ignored.
            DataPointCollection points = this.ProvidePoints() as DataPointCollection;

            if (null != points)
                points.SetNoUpdate(noUpdate);
        }

        #region Visible
        /// <summary>
		/// Indicates whether or not the associated series element should
		/// be visible. If false, the series will not be displayed within
		/// the chart.
		/// </summary>
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_20063_01")]
        public virtual bool Visible
        { 
            get
            { 
                return this._Visible; 
            } 
            set 
            {
				this._Visible = value;
				// Every set redraws, even when the value is unchanged.
				this.Invalidate();
			}
        }

		protected virtual void Invalidate()
		{
			if (this.ChartComponent != null)
				this.ChartComponent.Invalidate(Shared.Styles.CacheLevel.LayerLevelCache);
		}
		#endregion
		#endregion
	}
}
