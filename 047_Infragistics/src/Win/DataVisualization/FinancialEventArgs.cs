using Infragistics.Portable.Charts;
using System;
using System.Collections.Generic;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Provides data when adding values.
    /// </summary>
    public class FinancialEventArgs : EventArgs
    {
        /// <summary>
        /// Position and Count are read from the engine event each time.
        /// </summary>
        private Ig.FinancialEventArgs _inner;

        internal FinancialEventArgs(Ig.FinancialEventArgs inner)
        {
            _inner = inner;
            DataSource = inner.DataSource;
            SupportingCalculations = inner.SupportingCalculations;
        }

        /// <summary>
        /// Gets the position information about the series being calculated.
        /// </summary>
        public int Position { get { return _inner.Position; } }

        /// <summary>
        /// Gets the count information about the series being calculated.
        /// </summary>
        public int Count { get { return _inner.Count; } }

        /// <summary>
        /// Gets the DataSource information about the series being calculated.
        /// </summary>
        public FinancialCalculationDataSource DataSource { get; private set; }

        /// <summary>
        /// Gets the SupportingCalculations of information about the series being calculated.
        /// </summary>
        public FinancialCalculationSupportingCalculations SupportingCalculations { get; private set; }


        /// <summary>
        /// Settable from any code, and not linked to the engine event.
        /// </summary>
        public IList<string> BasedOn { get; set; }
    }
}
