using System;
using Infragistics.Shared;
using System.Linq;
using Portable = Infragistics.Portable;
using Infragistics.Win.DataVisualization.Design;
using Infragistics.Win.DataVisualization.UltraWinDataChart;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Win.DataVisualization.NullableDataProcessing;
using Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Represents an XYContainer Series which can display data in the form of Bubbles.
    /// </summary>
    public class BubbleSeries : ScatterBase
    {
        #region Private Members
        /// <summary>
        /// Bubble-specific engine series. It is the same instance passed up through ScatterBase and
        /// MarkerSeries.
        /// </summary>
        private Infragistics.Controls.Charts.BubbleSeries _BubbleSeriesImplementation;
        /// <summary>
        /// The wrapper is kept alongside the engine value, because the engine only stores the
        /// scale's Implementation.
        /// </summary>
        private SizeScale _radiusScale;
        /// <summary>
        /// Same pairing as _radiusScale: this wrapper is kept, and the engine gets its
        /// Implementation.
        /// </summary>
        private BrushScale _fillScale;
        #endregion // Private Members
 
        #region Construction/Destruction
        internal Infragistics.Controls.Charts.BubbleSeries Implementation
        {
            get
            {
                return this._BubbleSeriesImplementation;
            }
        }
        public BubbleSeries( )
            : this(new Infragistics.Controls.Charts.BubbleSeries())
        {
        }
        
        /// <summary>
        /// The engine series is shared with the base chain, then back-linked to this wrapper by
        /// OnCreateBubbleSeries.
        /// </summary>
        internal BubbleSeries( Infragistics.Controls.Charts.BubbleSeries BubbleSeriesImpl)
            : base(BubbleSeriesImpl)
        {
            _BubbleSeriesImplementation = BubbleSeriesImpl;
            // Runs after the base constructors, so it overwrites any ExternalObject set by a base
            // class with the most derived wrapper.
            this.OnCreateBubbleSeries();
		}
        #endregion //Construction/Destruction
		
        #region Methods
        #region Public Methods
        /// <summary>
        /// Resets the properties for this object to their default states.
        /// </summary>
        public void Reset()
        {
			// Hides ScatterBase.Reset. Through a BubbleSeries reference only the bubble paths and
			// scales are reset, not the scatter paths, trend line or axes.
			ResetRadiusMemberPath();
			ResetLabelMemberPath();
			ResetFillMemberPath();
            this.ResetInternal();
        }
        #endregion //Public Methods
        #endregion //Methods

        #region Properties
        #region Public Properties
        /// <summary>
        /// Gets or sets the path used to retrieve the data for the RadiusMemberPath from the ItemsSource.
        /// </summary>
		[DefaultValue(null)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("BubbleSeries_RadiusMemberPath_Property")]
        public string RadiusMemberPath
        {
            get
            {
                // The getter reads the engine directly, so a path set on the engine elsewhere is
                // seen here too.
                return _BubbleSeriesImplementation.RadiusMemberPath;
            }
            set
            {
                _BubbleSeriesImplementation.RadiusMemberPath = value;
            }
        }
        /// <summary>
        /// Determines whether the RadiusMemberPath property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the RadiusMemberPath property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeRadiusMemberPath()
        {
            // Null and empty both count as unset. An empty path is therefore never written by the
            // designer.
            return !String.IsNullOrEmpty(RadiusMemberPath);
        }

        /// <summary>
        /// Resets the RadiusMemberPath property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRadiusMemberPath()
        {
            // Null, not empty, is the default, matching the DefaultValue attribute.
            this.RadiusMemberPath = null;
        }
        /// <summary>
        /// Gets or sets the path used to retrieve the data for the LabelMemberPath from the ItemsSource.
        /// </summary>
		[DefaultValue(null)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("BubbleSeries_LabelMemberPath_Property")]
        public string LabelMemberPath
        {
            get
            {
                return _BubbleSeriesImplementation.LabelMemberPath;
            }
            set
            {
                _BubbleSeriesImplementation.LabelMemberPath = value;
            }
        }
        /// <summary>
        /// Determines whether the LabelMemberPath property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the LabelMemberPath property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeLabelMemberPath()
        {
            // Same null-or-empty rule as RadiusMemberPath.
            return !String.IsNullOrEmpty(LabelMemberPath);
        }

        /// <summary>
        /// Resets the LabelMemberPath property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetLabelMemberPath()
        {
            this.LabelMemberPath = null;
        }
        /// <summary>
        /// Gets or sets the path used to retrieve the data for the FillMemberPath from the ItemsSource.
        /// </summary>
		[DefaultValue(null)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("BubbleSeries_FillMemberPath_Property")]
        public string FillMemberPath
        {
            get
            {
                return _BubbleSeriesImplementation.FillMemberPath;
            }
            set
            {
                _BubbleSeriesImplementation.FillMemberPath = value;
            }
        }
        /// <summary>
        /// Determines whether the FillMemberPath property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the FillMemberPath property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeFillMemberPath()
        {
            // Same null-or-empty rule as RadiusMemberPath.
            return !String.IsNullOrEmpty(FillMemberPath);
        }

        /// <summary>
        /// Resets the FillMemberPath property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetFillMemberPath()
        {
            this.FillMemberPath = null;
        }
        /// <summary>
        /// Gets or sets radius scale of the bubbles represented by the bubble series.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("BubbleSeries_RadiusScale_Property")]
        public SizeScale RadiusScale
        {
            get
            {
                // Returns the stored wrapper, not a wrapper rebuilt from the engine's scale.
                return this._radiusScale;
            }
            set
            {
                // The wrapper is stored first. The engine gets only the inner scale, or null to
                // clear it.
                this._radiusScale = value;
                if (null == this._radiusScale)
                    this.Implementation.RadiusScale = null;
                else
                    this.Implementation.RadiusScale = this._radiusScale.Implementation;
            }
        }
        /// <summary>
        /// Determines whether the RadiusScale property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the RadiusScale property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeRadiusScale()
        {
            // Any assigned scale counts as non-default, since null is the reset value.
            return this.RadiusScale != null;
        }

        /// <summary>
        /// Resets the RadiusScale property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRadiusScale()
        {
            this.RadiusScale = null;
        }
        /// <summary>
        /// Gets or sets the fill scale of the bubbles represented by the bubble series.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("BubbleSeries_FillScale_Property")]
        public BrushScale FillScale
        {
            get
            {
                return this._fillScale;
            }
            set
            {
                // Same storage rule as RadiusScale: the wrapper is kept here, and the engine gets
                // its Implementation.
                this._fillScale = value;
                if (null == this._fillScale)
                    this.Implementation.FillScale = null;
                else
                    this.Implementation.FillScale = this._fillScale.Implementation;
            }
        }
        /// <summary>
        /// Determines whether the FillScale property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the FillScale property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeFillScale()
        {
            // Null is the only default. Any assigned scale is reported as serializable.
            return this.FillScale != null;
        }

        /// <summary>
        /// Resets the FillScale property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetFillScale()
        {
            this.FillScale = null;
        }
        #endregion //Public Properties
        #endregion //Properties

        #region Methods
        #region Private Methods
        /// <summary>
        /// Makes the engine series point back to this bubble wrapper.
        /// </summary>
        private void OnCreateBubbleSeries()
        {
            this.Implementation.ExternalObject = this;
        }
        private void ResetInternal()
		{
            // Both scales are cleared through their setters, so the engine is cleared as well.
            this.ResetRadiusScale();
            this.ResetFillScale();
            }
        #endregion //Private Methods
        #endregion //Methods
    }
}
