/*
 * Holds a header cell's span and passes every change in it to an optional parent, so spans along a
 * chain of SpanSources rise and fall together.
 */
namespace Infragistics.Olap.Core
{
    /// <summary>
    /// This class realizes span concept of a generic header cell.
    /// </summary>
    internal class SpanSource
    {
        #region Fields

        private int _spanValue;
        private bool _hasChildren;

        #endregion

        #region Constructors

        public SpanSource()
        {
            // A new span covers one cell.
            this._spanValue = 1;
        }

        #endregion

        #region Public Properties

        public SpanSource Parent { get; set; }

        public int SpanValue
        {
            get 
            { 
                return this._spanValue;             
            }

            set
            {
                if (this._spanValue != value)
                {
                    // Only the difference is passed upward. For example, a child set from 1 to 3
                    // adds 2 to its parent, which passes the same 2 on to its own parent.
                    int delta = value - this._spanValue;

                    if (this.Parent != null)
                    {
                        this.Parent.SpanValue += delta;
                    }

                    this._spanValue = value;
                }
            }
        }

        #endregion

        #region Public Functions

        public void IncreaseSpanForChildren()
        {
            // Repeated calls add only once.
            if (!this._hasChildren)
            {
                this._hasChildren = true;
                this.SpanValue ++;
            }
        }

        #endregion
    }
}
