/*
 * Describes a geographic map viewer as settable values on top of the series viewer description. It
 * holds zoom, world and window settings, two numeric axis descriptions, an event reference and
 * string Width and Height. Each setter stores the value, then calls MarkDirty with the property
 * name, which matches that property's key in the map metadata. No property here derives or checks
 * another, so requested and actual values are only as consistent as their callers make them.
 */
using System;
namespace Infragistics.Win.Description
{
    [Infragistics.Portable.Runtime.DontHide]
    [Infragistics.Portable.Runtime.DontObfuscate]
    public class GeographicMapDescription : SeriesViewerDescription
    {
        public override string Type { get { return "GeographicMap"; } }
        public GeographicMapDescription()
        {
        }
        private bool _zoomable;
        [Infragistics.Portable.Runtime.ClientName("zoomable")]
        public bool Zoomable
        {
            get
            {
                return _zoomable;
            }
            set
            {
                _zoomable = value;
                MarkDirty("Zoomable");
            }
        }
        /// <summary>
        /// WorldRect and ActualWorldRect are separate fields; setting WorldRect leaves
        /// ActualWorldRect unchanged, and both stay null until set.
        /// </summary>
        private RectDescription _worldRect;
        [Infragistics.Portable.Runtime.ClientName("worldRect")]
        public RectDescription WorldRect
        {
            get
            {
                return _worldRect;
            }
            set
            {
                _worldRect = value;
                MarkDirty("WorldRect");
            }
        }
        private RectDescription _actualWorldRect;
        [Infragistics.Portable.Runtime.ClientName("actualWorldRect")]
        public RectDescription ActualWorldRect
        {
            get
            {
                return _actualWorldRect;
            }
            set
            {
                _actualWorldRect = value;
                MarkDirty("ActualWorldRect");
            }
        }
        /// <summary>
        /// Typed to numeric axis descriptions and null until set; the metadata lists both axes as
        /// ExportedType.
        /// </summary>
        private NumericXAxisDescription _xAxis;
        [Infragistics.Portable.Runtime.ClientName("xAxis")]
        public NumericXAxisDescription XAxis
        {
            get
            {
                return _xAxis;
            }
            set
            {
                _xAxis = value;
                MarkDirty("XAxis");
            }
        }
        private NumericYAxisDescription _yAxis;
        [Infragistics.Portable.Runtime.ClientName("yAxis")]
        public NumericYAxisDescription YAxis
        {
            get
            {
                return _yAxis;
            }
            set
            {
                _yAxis = value;
                MarkDirty("YAxis");
            }
        }
        /// <summary>
        /// Starts at 0.0, as does ActualWindowScale; the two are stored and marked independently
        /// with no range check.
        /// </summary>
        private double _windowScale;
        [Infragistics.Portable.Runtime.ClientName("windowScale")]
        public double WindowScale
        {
            get
            {
                return _windowScale;
            }
            set
            {
                _windowScale = value;
                MarkDirty("WindowScale");
            }
        }
        private double _actualWindowScale;
        [Infragistics.Portable.Runtime.ClientName("actualWindowScale")]
        public double ActualWindowScale
        {
            get
            {
                return _actualWindowScale;
            }
            set
            {
                _actualWindowScale = value;
                MarkDirty("ActualWindowScale");
            }
        }
        /// <summary>
        /// Marked NativeProperty, so its client name keeps the Pascal-case property name rather
        /// than a camelCase one.
        /// </summary>
        private string _imageTilesReady;
        [Infragistics.Portable.Runtime.NativeProperty()]
        [Infragistics.Portable.Runtime.ClientName("ImageTilesReadyRef")]
        public string ImageTilesReadyRef
        {
            get
            {
                return _imageTilesReady;
            }
            set
            {
                _imageTilesReady = value;
                MarkDirty("ImageTilesReadyRef");
            }
        }
        /// <summary>
        /// Width and Height carry no ClientName attribute, unlike the properties above. They are
        /// stored as strings without parsing, and their metadata entries add a DimensionTransform
        /// prefix before String.
        /// </summary>
        private string _width;
        public string Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
                MarkDirty("Width");
            }
        }
        private string _height;
        public string Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
                MarkDirty("Height");
            }
        }
    }
}
