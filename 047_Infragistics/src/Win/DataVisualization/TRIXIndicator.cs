using Infragistics.Shared;
using System.ComponentModel;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Represents a series that uses TRIX calculations.
    /// </summary>
    public class TRIXIndicator : StrategyBasedIndicator
    {
        private Ig.TRIXIndicator _TRIXIndicatorImplementation;

        /// <summary>
        /// By default the trend line is a simple average over 9 points.
        /// </summary>
        internal override TrendLineType DefaultTrendLineType
        {
            get { return TrendLineType.SimpleAverage; }
        }

        internal override int DefaultTrendLinePeriod
        {
            get { return 9; }
        }

        #region Framework Implementation
        internal Ig.TRIXIndicator Implementation
        {
            get
            {
                return this._TRIXIndicatorImplementation;
            }
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the TRIXIndicator class.
        /// </summary>
        public TRIXIndicator()
            : this(new Ig.TRIXIndicator())
        {
        }
        internal TRIXIndicator(Ig.TRIXIndicator TRIXIndicatorImpl)
            : base(TRIXIndicatorImpl)
        {
            this._TRIXIndicatorImplementation = TRIXIndicatorImpl;
        }
        /// <summary>
        /// Resets all properties on the control to their default values. 
        /// </summary>
        public void Reset()
        {
            // Sets Period back to 15.
            this.ResetPeriod();
        }
        /// <summary>
        /// Gets or sets a value representing the time period to use to perform calculations.
        /// </summary>
        /// <value>Returns/sets an int that represents the time period to use to perform calculations.</value>
        /// <remarks>
        /// <p class="body">
        /// Related to the <ApiLink control="TRIXIndicator" member="Period" />.
        /// </p>
        /// </remarks>
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("TRIXIndicator_Period_Property")]
        public int Period
        {
            get
            {
                return this._TRIXIndicatorImplementation.Period;
            }
            set
            {
                this._TRIXIndicatorImplementation.Period = value;
            }
        }
        
        /// <summary>
        /// Returns true if property Period should be serialized.
        /// </summary>
        /// <returns>Returns true if property Period should be serialized.</returns>
        protected bool ShouldSerializePeriod()
        {
            
            // 15 must stay equal to the value in ResetPeriod so that a reset period is not
            // serialized.
            return this.Period != 15;
        }
        
        /// <summary>
        /// Resets the property Period to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPeriod()
        {
            this.Period = 15;
        }
        
    }
}
