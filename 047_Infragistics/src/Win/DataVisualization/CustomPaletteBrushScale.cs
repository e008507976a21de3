using Infragistics.Shared;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Controls.Charts;
using Infragistics.Win.DataVisualization.Design;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Defines a brush scale based on brush selection mode. 
    /// </summary>
	public class CustomPaletteBrushScale : BrushScale
	{
        #region Private Members
        /// <summary>
        /// Typed reference to the engine palette scale, the same instance held by BrushScale.
        /// </summary>
        private Infragistics.Controls.Charts.CustomPaletteBrushScale _CustomPaletteBrushScaleImplementation;
        #endregion // Private Members

        #region Construction/Destruction
        internal Infragistics.Controls.Charts.CustomPaletteBrushScale Implementation
        {
            get
            {
                return this._CustomPaletteBrushScaleImplementation;
            }
        }
 
        /// <summary>
		/// Creates an instance of a CustomPaletteBrushScale.
		/// </summary>
		public CustomPaletteBrushScale()
			: this(new Infragistics.Controls.Charts.CustomPaletteBrushScale())
        {
        }
        
        /// <summary>
        /// BrushScale's constructor runs first and sets the engine back-reference to this wrapper.
        /// </summary>
        internal CustomPaletteBrushScale( Infragistics.Controls.Charts.CustomPaletteBrushScale CustomPaletteBrushScaleImpl)
            : base(CustomPaletteBrushScaleImpl)
        {
            _CustomPaletteBrushScaleImplementation = CustomPaletteBrushScaleImpl;
		}
        #endregion //Construction/Destruction
		
        #region Methods
        #region Public Methods
        /// <summary>
        /// Resets the properties for this object to their default states.
        /// </summary>
        public void Reset()
        {
			// Hides BrushScale.Reset. Through this type, only the selection mode is reset and the
			// brushes are left as they are.
			ResetBrushSelectionMode();
        }
        #endregion //Public Methods
        #endregion //Methods

        #region Properties
        #region Public Properties
        /// <summary>
        /// Gets or sets the brush selection mode.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("CustomPaletteBrushScale_BrushSelectionMode_Property")]
        public BrushSelectionMode BrushSelectionMode
        {
            get
            {
                // The engine and wrapper enums are converted by underlying value, so their members
                // must stay numerically aligned.
                return (BrushSelectionMode)_CustomPaletteBrushScaleImplementation.BrushSelectionMode;
            }
            set
            {
                // Same value-based cast in the other direction.
                _CustomPaletteBrushScaleImplementation.BrushSelectionMode = (Infragistics.Controls.Charts.BrushSelectionMode)value;
            }
        }
        /// <summary>
        /// Determines whether the BrushSelectionMode property should be serialized 
        /// for the current instance of the object.
        /// </summary>
        /// <returns>
        /// true if the BrushSelectionMode property 
        /// should be serialized; otherwise, false.
        /// </returns>
        protected bool ShouldSerializeBrushSelectionMode()
        {
            // Select is the default. It must match the value written by ResetBrushSelectionMode.
            return this.BrushSelectionMode != BrushSelectionMode.Select;
        }

        /// <summary>
        /// Resets the BrushSelectionMode property
        /// to its default state for the current instance of the object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBrushSelectionMode()
        {
            this.BrushSelectionMode = BrushSelectionMode.Select;
        }

		/// <summary>
        /// Gets whether this CustomPaletteBrushScale is ready to create brushes.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsReady
        {
            get
            {
				// Hides BrushScale.IsReady but reads the same engine object.
				return _CustomPaletteBrushScaleImplementation.IsReady;
            }
        }
        /// <summary>
        /// Gets the brush at the given index.
        /// </summary>
        /// <param name="index">The index of the brush to get.</param>
        /// <param name="total">The total number of brushes.</param>
		/// <returns>Returns the brush at the given index.</returns>
        public Brush GetBrush(int index, int total)
        {
            // Unlike BrushScale.GetBrush, this overload also passes the total count to the engine.
            return Brush.FromBrush(_CustomPaletteBrushScaleImplementation.GetBrush(index, total));
        }
        #endregion //Public Properties
        #endregion //Properties
    } 
}
