using Infragistics.Shared;
using System.ComponentModel;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Represents a series that uses slow stochastic oscillator calculations.
    /// </summary>
    public class SlowStochasticOscillatorIndicator : StrategyBasedIndicator
    {
        private Ig.SlowStochasticOscillatorIndicator _SlowStochasticOscillatorIndicatorImplementation;

        /// <summary>
        /// By default the trend line is an exponential average over 3 points, set by the override
        /// below.
        /// </summary>
        internal override TrendLineType DefaultTrendLineType
        {
            get { return TrendLineType.ExponentialAverage; }
        }

        internal override int DefaultTrendLinePeriod
        {
            get { return 3; }
        }

        #region Framework Implementation
        internal Ig.SlowStochasticOscillatorIndicator Implementation
        {
            get
            {
                return this._SlowStochasticOscillatorIndicatorImplementation;
            }
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the SlowStochasticOscillatorIndicator class.
        /// </summary>
        public SlowStochasticOscillatorIndicator()
            : this(new Ig.SlowStochasticOscillatorIndicator())
        {
        }
        internal SlowStochasticOscillatorIndicator(Ig.SlowStochasticOscillatorIndicator SlowStochasticOscillatorIndicatorImpl)
            : base(SlowStochasticOscillatorIndicatorImpl)
        {
            this._SlowStochasticOscillatorIndicatorImplementation = SlowStochasticOscillatorIndicatorImpl;
        }
        /// <summary>
        /// Resets all properties on the control to their default values. 
        /// </summary>
        public void Reset()
        {
            // Sets Period back to 14, the value ShouldSerializePeriod treats as the default.
            this.ResetPeriod();
        }
        /// <summary>
        /// Gets or sets a value representing the time period to use to perform calculations.
        /// </summary>
        /// <value>Returns/sets an int that represents the time period to use to perform calculations.</value>
        /// <remarks>
        /// <p class="body">
        /// Related to the <ApiLink control="SlowStochasticOscillatorIndicator" member="Period" />.
        /// </p>
        /// </remarks>
        [LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("SlowStochasticOscillatorIndicator_Period_Property")]
        public int Period
        {
            get
            {
                return this._SlowStochasticOscillatorIndicatorImplementation.Period;
            }
            set
            {
                // The value is passed to the engine unchanged; this wrapper does no range
                // checking.
                this._SlowStochasticOscillatorIndicatorImplementation.Period = value;
            }
        }
        
        /// <summary>
        /// Returns true if property Period should be serialized.
        /// </summary>
        /// <returns>Returns true if property Period should be serialized.</returns>
        protected bool ShouldSerializePeriod()
        {
            
            // 14 must match the value in ResetPeriod; if the two differ, the default is written
            // out, or a reset value is lost.
            return this.Period != 14;
        }
        
        /// <summary>
        /// Resets the property Period to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPeriod()
        {
            this.Period = 14;
        }
        
    }
}
