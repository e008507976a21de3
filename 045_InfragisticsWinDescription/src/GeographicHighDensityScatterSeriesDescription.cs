/*
 * Describes a geographic high-density scatter series as settable values on top of the map series
 * host description. Each of the eleven value properties and the one event reference stores what it
 * is given and then calls MarkDirty with its own property name. That name matches the key in the
 * scatter metadata map, which is what ties a property to its declared type. The setters accept any
 * value without range checks or equality tests.
 */
using System;
namespace Infragistics.Win.Description
{
    [Infragistics.Portable.Runtime.DontHide]
    [Infragistics.Portable.Runtime.DontObfuscate]
    public class GeographicHighDensityScatterSeriesDescription : GeographicMapSeriesHostDescription
    {
        public override string Type { get { return "GeographicHighDensityScatterSeries"; } }
        public GeographicHighDensityScatterSeriesDescription()
        {
        }
        /// <summary>
        /// Holds the name of a data member rather than a coordinate; it stays null until set, like
        /// LongitudeMemberPath.
        /// </summary>
        private string _latitudeMemberPath;
        [Infragistics.Portable.Runtime.ClientName("latitudeMemberPath")]
        public string LatitudeMemberPath
        {
            get
            {
                return _latitudeMemberPath;
            }
            set
            {
                _latitudeMemberPath = value;
                MarkDirty("LatitudeMemberPath");
            }
        }
        private string _longitudeMemberPath;
        [Infragistics.Portable.Runtime.ClientName("longitudeMemberPath")]
        public string LongitudeMemberPath
        {
            get
            {
                return _longitudeMemberPath;
            }
            set
            {
                _longitudeMemberPath = value;
                MarkDirty("LongitudeMemberPath");
            }
        }
        /// <summary>
        /// These three flags default to false, so a fresh description reports brute force,
        /// progressive load and mouse-over all off until a setter runs.
        /// </summary>
        private bool _useBruteForce;
        [Infragistics.Portable.Runtime.ClientName("useBruteForce")]
        public bool UseBruteForce
        {
            get
            {
                return _useBruteForce;
            }
            set
            {
                _useBruteForce = value;
                MarkDirty("UseBruteForce");
            }
        }
        private bool _progressiveLoad;
        [Infragistics.Portable.Runtime.ClientName("progressiveLoad")]
        public bool ProgressiveLoad
        {
            get
            {
                return _progressiveLoad;
            }
            set
            {
                _progressiveLoad = value;
                MarkDirty("ProgressiveLoad");
            }
        }
        private bool _mouseOverEnabled;
        [Infragistics.Portable.Runtime.ClientName("mouseOverEnabled")]
        public bool MouseOverEnabled
        {
            get
            {
                return _mouseOverEnabled;
            }
            set
            {
                _mouseOverEnabled = value;
                MarkDirty("MouseOverEnabled");
            }
        }
        /// <summary>
        /// HeatMinimum and HeatMaximum both start at 0.0 and are set independently; the setters
        /// accept any double, including NaN or a minimum above the maximum, without complaint.
        /// </summary>
        private double _heatMinimum;
        [Infragistics.Portable.Runtime.ClientName("heatMinimum")]
        public double HeatMinimum
        {
            get
            {
                return _heatMinimum;
            }
            set
            {
                _heatMinimum = value;
                MarkDirty("HeatMinimum");
            }
        }
        private double _heatMaximum;
        [Infragistics.Portable.Runtime.ClientName("heatMaximum")]
        public double HeatMaximum
        {
            get
            {
                return _heatMaximum;
            }
            set
            {
                _heatMaximum = value;
                MarkDirty("HeatMaximum");
            }
        }
        /// <summary>
        /// Colors are kept as plain strings and not parsed here; the metadata map is what tags
        /// HeatMinimumColor and HeatMaximumColor as Color.
        /// </summary>
        private string _heatMinimumColor;
        [Infragistics.Portable.Runtime.ClientName("heatMinimumColor")]
        public string HeatMinimumColor
        {
            get
            {
                return _heatMinimumColor;
            }
            set
            {
                _heatMinimumColor = value;
                MarkDirty("HeatMinimumColor");
            }
        }
        private string _heatMaximumColor;
        [Infragistics.Portable.Runtime.ClientName("heatMaximumColor")]
        public string HeatMaximumColor
        {
            get
            {
                return _heatMaximumColor;
            }
            set
            {
                _heatMaximumColor = value;
                MarkDirty("HeatMaximumColor");
            }
        }
        /// <summary>
        /// An int that starts at 0; the setter takes any int, negative ones included, and the
        /// metadata tags it Number:int rather than double.
        /// </summary>
        private int _pointExtent;
        [Infragistics.Portable.Runtime.ClientName("pointExtent")]
        public int PointExtent
        {
            get
            {
                return _pointExtent;
            }
            set
            {
                _pointExtent = value;
                MarkDirty("PointExtent");
            }
        }
        /// <summary>
        /// Defaults to 0 like PointExtent and has no link in this class to ProgressiveLoad; each is
        /// stored and marked on its own.
        /// </summary>
        private int _progressiveStatus;
        [Infragistics.Portable.Runtime.ClientName("progressiveStatus")]
        public int ProgressiveStatus
        {
            get
            {
                return _progressiveStatus;
            }
            set
            {
                _progressiveStatus = value;
                MarkDirty("ProgressiveStatus");
            }
        }
        /// <summary>
        /// Backs ProgressiveLoadStatusChangedRef; marked NativeProperty, its client name keeps the
        /// Pascal-case property name, unlike the camelCase names of the other properties.
        /// </summary>
        private string _progressiveLoadStatusChanged;
        [Infragistics.Portable.Runtime.NativeProperty()]
        [Infragistics.Portable.Runtime.ClientName("ProgressiveLoadStatusChangedRef")]
        public string ProgressiveLoadStatusChangedRef
        {
            get
            {
                return _progressiveLoadStatusChanged;
            }
            set
            {
                _progressiveLoadStatusChanged = value;
                MarkDirty("ProgressiveLoadStatusChangedRef");
            }
        }
    }
}
