using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Represents a polar series object that renders in a polar graph.
    /// </summary>
    public class AreaFragment : FragmentBase
    {
        /// <summary>
        /// Holds the engine area fragment that the constructor received.
        /// </summary>
        private Ig.AreaFragment _AreaFragmentImplementation;

        #region Framework Implementation
        internal Ig.AreaFragment Implementation
        {
            get
            {
                return this._AreaFragmentImplementation;
            }
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the AreaFragment class.
        /// </summary>
        public AreaFragment()
            : this(new Ig.AreaFragment())
        {
        }
        internal AreaFragment(Ig.AreaFragment AreaFragmentImpl)
            : base(AreaFragmentImpl)
        {
            this._AreaFragmentImplementation = AreaFragmentImpl;
        }
        /// <summary>
        /// Resets all properties on the control to their default values. 
        /// </summary>
        public void Reset()
        {
        }
    }
}
