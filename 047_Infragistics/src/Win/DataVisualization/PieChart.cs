using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Interactions;
using Infragistics.Win.DataVisualization;
using Infragistics.Win.DataVisualization.Design;
using Infragistics.Portable.Charts.VisualData;
using Infragistics;
namespace Infragistics.Win.DataVisualization
{
    #region Documentation

    //
    //-------------------------------------------------------------------------
    // Summary description for PieChart.
    //
    // <summary>
    // UltraChart WindowsForms component.
    // </summary>
    //
    // <remarks>
    //
    // <p>
    // <b>UltraPieChart</b> is the WindowsForms Charting component.
    // UltraCharts can be used to visualize 1 or that that collection of series that are set on the control.
    // in the <see cref="Series">Series</see> property.
    // Series are <i>always</i> necessary to draw anything on the chart, and bind to
    // other collections such as <see cref="Axis">Axes</see>. Series also bind to their own
    // versions of these collections to define custom look-and-feel.
    // </p>
    // 
    // <p class="body">
    // <b>Look and Customization:</b>
    // <br/>
    // You can customize the fill brushes to your likeing or use the default brushes coming with the control.
    // </p>
    //
    // </remarks>
    //
    #endregion // Documentation
    public class PieChart : PieChartBase
    {
        #region Member Variables && Constructor

        /// <summary>
        /// The internal XamPieChart object instance
        /// </summary>
        internal Infragistics.Controls.Charts.XamPieChart Implementation
        {
            get
            {
                // This is the same instance passed to the PieChartBase constructor.
                return _XamPieChartImplementation;
            }
        }


        private Infragistics.Controls.Charts.XamPieChart _XamPieChartImplementation;
        #endregion

        #region Constructor
        /// <summary>
        /// PieChart constructor
        /// </summary>
        public PieChart()
            : this(new XamPieChart())
        {
        }


        /// <summary>
        /// Constructor that takes the internal XamPieChart object
        /// </summary>
        /// <param name="PieChartImpl">XamPieChart object instance</param>
        internal PieChart(XamPieChart PieChartImpl)
            : base(PieChartImpl)
        {
            // The base is built around the same engine first. This field only gives typed access
            // to it.
            _XamPieChartImplementation = PieChartImpl;
        }

        #endregion

        #region 5.3 Generalization: Serialization, Opt-In Members

        /// <summary>
        /// Resets all customizable properties to their default settings
        /// </summary>
        public void Reset()
        {
        }
        #endregion // Generalization
    }
}
