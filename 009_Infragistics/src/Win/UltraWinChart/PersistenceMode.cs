using System;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// How a chart property persists in markup. The chart's shared sources mark their properties
    /// with it; the Windows Forms chart keeps the marks and has no markup to write.
    /// </summary>
    public enum PersistenceMode
    {
        Attribute,
        InnerProperty,
        InnerDefaultProperty,
        EncodedInnerDefaultProperty
    }

    /// <summary>
    /// Marks how a chart property persists in markup.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PersistenceModeAttribute : Attribute
    {
        private PersistenceMode _Mode;

        public PersistenceModeAttribute(PersistenceMode mode)
        {
            this._Mode = mode;
        }

        public PersistenceMode Mode
        {
            get { return this._Mode; }
        }
    }
}
