using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Represents a polar series object.
    /// </summary>
    public class FragmentBase : HorizontalAnchoredCategorySeries
    {
        /// <summary>
        /// Holds the same engine object as the base class, typed as a polar fragment.
        /// </summary>
        private Ig.FragmentBase _FragmentBaseImplementation;

        #region Framework Implementation
        internal Ig.FragmentBase Implementation
        {
            get
            {
                return this._FragmentBaseImplementation;
            }
        }
        #endregion
        /// <summary>
        /// Not public, so only derived fragments such as AreaFragment can create one.
        /// </summary>
        internal FragmentBase(Ig.FragmentBase FragmentBaseImpl)
            : base(FragmentBaseImpl)
        {
            this._FragmentBaseImplementation = FragmentBaseImpl;
        }
        /// <summary>
        /// Resets all properties on the control to their default values. 
        /// </summary>
        public void Reset()
        {
        }
    }
}
