/*
 * Defines the abstract base description for series hosted on a geographic map, adding a visibility
 * scale and a coercion methods reference to the series description. Each setter stores the value
 * and calls MarkDirty with the property's own name, matching its metadata key.
 */
using System;
namespace Infragistics.Win.Description
{
    [Infragistics.Portable.Runtime.DontHide]
    [Infragistics.Portable.Runtime.DontObfuscate]
    public abstract class GeographicMapSeriesHostDescription : SeriesDescription
    {
        public override string Type { get { return "GeographicMapSeriesHost"; } }
        public GeographicMapSeriesHostDescription()
        {
        }
        private double _visibleFromScale;
        [Infragistics.Portable.Runtime.ClientName("visibleFromScale")]
        public double VisibleFromScale
        {
            get
            {
                return _visibleFromScale;
            }
            set
            {
                _visibleFromScale = value;
                MarkDirty("VisibleFromScale");
            }
        }
        /// <summary>
        /// Despite the Ref suffix this is not an event: it has a camelCase client name, no
        /// NativeProperty attribute, and a DataRef type in the metadata.
        /// </summary>
        private string _coercionMethodsRef;
        [Infragistics.Portable.Runtime.ClientName("coercionMethodsRef")]
        public string CoercionMethodsRef
        {
            get
            {
                return _coercionMethodsRef;
            }
            set
            {
                _coercionMethodsRef = value;
                MarkDirty("CoercionMethodsRef");
            }
        }
    }
}
