/*
 * Describes a geographic proportional symbol series on top of the map series host description. It
 * holds location, marker, radius, label and fill settings. Each setter stores the value, then
 * calls MarkDirty with the same name as its property. No setter checks or links one property to
 * another, so paths and their scales are set independently.
 */
using System;
namespace Infragistics.Win.Description
{
    [Infragistics.Portable.Runtime.DontHide]
    [Infragistics.Portable.Runtime.DontObfuscate]
    public class GeographicProportionalSymbolSeriesDescription : GeographicMapSeriesHostDescription
    {
        public override string Type { get { return "GeographicProportionalSymbolSeries"; } }
        public GeographicProportionalSymbolSeriesDescription()
        {
        }
        /// <summary>
        /// Latitude and longitude are member-path strings, not coordinates, and stay null until
        /// set.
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
        /// Kept as a string rather than an enum, so any text is stored without checking.
        /// </summary>
        private string _markerType;
        [Infragistics.Portable.Runtime.ClientName("markerType")]
        public string MarkerType
        {
            get
            {
                return _markerType;
            }
            set
            {
                _markerType = value;
                MarkDirty("MarkerType");
            }
        }
        /// <summary>
        /// Unlike the event references in sibling classes, this Ref property has a camelCase client
        /// name and no NativeProperty attribute.
        /// </summary>
        private string _markerTemplateRef;
        [Infragistics.Portable.Runtime.ClientName("markerTemplateRef")]
        public string MarkerTemplateRef
        {
            get
            {
                return _markerTemplateRef;
            }
            set
            {
                _markerTemplateRef = value;
                MarkDirty("MarkerTemplateRef");
            }
        }
        /// <summary>
        /// Marker brush and outline are plain strings, stored as given without parsing.
        /// </summary>
        private string _markerBrush;
        [Infragistics.Portable.Runtime.ClientName("markerBrush")]
        public string MarkerBrush
        {
            get
            {
                return _markerBrush;
            }
            set
            {
                _markerBrush = value;
                MarkDirty("MarkerBrush");
            }
        }
        private string _markerOutline;
        [Infragistics.Portable.Runtime.ClientName("markerOutline")]
        public string MarkerOutline
        {
            get
            {
                return _markerOutline;
            }
            set
            {
                _markerOutline = value;
                MarkDirty("MarkerOutline");
            }
        }
        /// <summary>
        /// Starts at 0 and accepts any int, negative values included.
        /// </summary>
        private int _maximumMarkers;
        [Infragistics.Portable.Runtime.ClientName("maximumMarkers")]
        public int MaximumMarkers
        {
            get
            {
                return _maximumMarkers;
            }
            set
            {
                _maximumMarkers = value;
                MarkDirty("MaximumMarkers");
            }
        }
        /// <summary>
        /// RadiusMemberPath names the data member, and RadiusScale below holds the
        /// SizeScaleDescription; setting one does not set the other.
        /// </summary>
        private string _radiusMemberPath;
        [Infragistics.Portable.Runtime.ClientName("radiusMemberPath")]
        public string RadiusMemberPath
        {
            get
            {
                return _radiusMemberPath;
            }
            set
            {
                _radiusMemberPath = value;
                MarkDirty("RadiusMemberPath");
            }
        }
        /// <summary>
        /// A nested description object, null until assigned.
        /// </summary>
        private SizeScaleDescription _radiusScale;
        [Infragistics.Portable.Runtime.ClientName("radiusScale")]
        public SizeScaleDescription RadiusScale
        {
            get
            {
                return _radiusScale;
            }
            set
            {
                _radiusScale = value;
                MarkDirty("RadiusScale");
            }
        }
        private string _labelMemberPath;
        [Infragistics.Portable.Runtime.ClientName("labelMemberPath")]
        public string LabelMemberPath
        {
            get
            {
                return _labelMemberPath;
            }
            set
            {
                _labelMemberPath = value;
                MarkDirty("LabelMemberPath");
            }
        }
        /// <summary>
        /// FillMemberPath and FillScale form the same kind of pair as the radius ones. FillScale
        /// takes a BrushScaleDescription here, while the contour series uses a
        /// ValueBrushScaleDescription.
        /// </summary>
        private string _fillMemberPath;
        [Infragistics.Portable.Runtime.ClientName("fillMemberPath")]
        public string FillMemberPath
        {
            get
            {
                return _fillMemberPath;
            }
            set
            {
                _fillMemberPath = value;
                MarkDirty("FillMemberPath");
            }
        }
        private BrushScaleDescription _fillScale;
        [Infragistics.Portable.Runtime.ClientName("fillScale")]
        public BrushScaleDescription FillScale
        {
            get
            {
                return _fillScale;
            }
            set
            {
                _fillScale = value;
                MarkDirty("FillScale");
            }
        }
    }
}
