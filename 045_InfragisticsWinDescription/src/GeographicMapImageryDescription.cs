/*
 * Defines the abstract base description for map imagery. It holds a window rectangle, a reference
 * to the map description that uses it, and four event reference strings. Each setter stores the
 * value and then calls MarkDirty with the property name, matching the key in the imagery metadata
 * map. The class is abstract, so only subclasses are instantiated, and its metadata class
 * registers no factory for it.
 */
using System;
namespace Infragistics.Win.Description
{
    [Infragistics.Portable.Runtime.DontHide]
    [Infragistics.Portable.Runtime.DontObfuscate]
    public abstract class GeographicMapImageryDescription : Infragistics.Win.Description.Description
    {
        /// <summary>
        /// Declared virtual, not override, with the same name the metadata class registers under.
        /// </summary>
        public virtual string Type { get { return "GeographicMapImagery"; } }
        public GeographicMapImageryDescription()
        {
        }
        private RectDescription _windowRect;
        [Infragistics.Portable.Runtime.ClientName("windowRect")]
        public RectDescription WindowRect
        {
            get
            {
                return _windowRect;
            }
            set
            {
                _windowRect = value;
                MarkDirty("WindowRect");
            }
        }
        /// <summary>
        /// Points to a GeographicMapDescription, so an imagery description can reach its map; it is
        /// null until set and typed ExportedType in the metadata.
        /// </summary>
        private GeographicMapDescription _geographicMap;
        [Infragistics.Portable.Runtime.ClientName("geographicMap")]
        public GeographicMapDescription GeographicMap
        {
            get
            {
                return _geographicMap;
            }
            set
            {
                _geographicMap = value;
                MarkDirty("GeographicMap");
            }
        }
        /// <summary>
        /// This and the three Ref properties below are NativeProperty strings whose client names
        /// keep Pascal case; each maps to an EventRef entry in the metadata.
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
        private string _imagesChanged;
        [Infragistics.Portable.Runtime.NativeProperty()]
        [Infragistics.Portable.Runtime.ClientName("ImagesChangedRef")]
        public string ImagesChangedRef
        {
            get
            {
                return _imagesChanged;
            }
            set
            {
                _imagesChanged = value;
                MarkDirty("ImagesChangedRef");
            }
        }
        private string _cancellingImage;
        [Infragistics.Portable.Runtime.NativeProperty()]
        [Infragistics.Portable.Runtime.ClientName("CancellingImageRef")]
        public string CancellingImageRef
        {
            get
            {
                return _cancellingImage;
            }
            set
            {
                _cancellingImage = value;
                MarkDirty("CancellingImageRef");
            }
        }
        private string _downloadingImage;
        [Infragistics.Portable.Runtime.NativeProperty()]
        [Infragistics.Portable.Runtime.ClientName("DownloadingImageRef")]
        public string DownloadingImageRef
        {
            get
            {
                return _downloadingImage;
            }
            set
            {
                _downloadingImage = value;
                MarkDirty("DownloadingImageRef");
            }
        }
    }
}
