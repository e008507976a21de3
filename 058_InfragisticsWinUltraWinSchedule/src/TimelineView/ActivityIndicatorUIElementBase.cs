#region Using directives
using System;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.TimelineView.Section508;
using System.Drawing.Imaging;
#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    #region ActivityIndicatorUIElementBase
    /// <summary>
    /// Abstract base class for activity indicator image elements such as <see cref="AppointmentIndicatorUIElementBase"/>.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public abstract class ActivityIndicatorUIElementBase : Infragistics.Win.ImageUIElement
    {
        /// <summary>
        /// The size of the element's padding.
        /// </summary>
        public static readonly Size ElementPadding = new Size(1,1);

        #region Constructor
        /// <summary>
        /// Initializes a new <see cref="ActivityIndicatorUIElementBase"/>
        /// </summary>
        /// <param name="parent">The parent element.</param>
        public ActivityIndicatorUIElementBase( ActivityUIElementBase parent )
            : base( parent, null )
        {
            // The shared magenta-to-transparent map is created lazily by the first indicator
            // constructed and then reused by every instance; the null check is not synchronized.
            if ( MAGENTA_TO_TRANSPARENT == null )
            {
                MAGENTA_TO_TRANSPARENT = new ColorMap();
                MAGENTA_TO_TRANSPARENT.OldColor = System.Drawing.Color.Magenta; 
                MAGENTA_TO_TRANSPARENT.NewColor = System.Drawing.Color.Transparent ;
            }

            // Initialize must run before ColorMaps is assigned, and it reads the abstract
            // IndicatorImage, so a derived class's overrides run before that class's own
            // constructor body has set its fields.
            this.Initialize();
            this.CenterImage = true;
            // GetColorMaps is virtual and is called from this base constructor, so an override
            // must not depend on state that a derived constructor sets.
            this.ColorMaps = this.GetColorMaps();
        } 
        #endregion // Constructor

            #region Base Class Overrides

                #region IndicatorImage

        /// <summary>
        /// Returns the indicator image.
        /// </summary>
        protected abstract Image IndicatorImage
        {
            get;
        } 

                #endregion // IndicatorImage
             
                #region Initialize

        /// <summary>
        /// Performs initialization of the element.
        /// </summary>
        public virtual void Initialize()
        {
            // The image comes from the owning control; when the element is not hosted in an
            // UltraTimelineView the derived getters return null and the element is initialized
            // with no image.
            this.InitImageElement( this.IndicatorImage );
        }

                #endregion // Initialize   
      
                #region ElementSize

        /// <summary>
        /// Returns the fixed size of the element.
        /// </summary>
        protected internal abstract Size ElementSize
        {
            get;
        } 

                #endregion // ElementSize

                #region GetColorMaps

        /// <summary>
        /// Returns the colors maps that should be used to render the image.
        /// </summary>
        /// <returns>The colors maps that should be used to render the image.</returns>
        protected internal virtual ColorMap[] GetColorMaps()
        {
            return null;
        }

                #endregion // GetColorMaps          

            #endregion // Base Class Overrides  
    
            #region Internal Methods

                #region ZoomFactor

        private float zoomFactor = 1f;
        internal float ZoomFactor
        {
            get
            {
                return this.zoomFactor;
            }

            set
            {
                if (this.zoomFactor != value)
                {
                    this.zoomFactor = value;
                    // Scaling is switched on for any factor other than exactly 1, so a factor such
                    // as 1.5 stretches the image and 1 restores its natural size.
                    this.Scaled = this.zoomFactor != 1f;
                }
            }
        }

                #endregion // ZoomFactor

            #endregion // Internal Methods         

        #region Static Data Members

        /// <summary>
        /// Stays null until the first indicator is constructed; GetColorMaps overrides that return
        /// it rely on the base constructor having run first.
        /// </summary>
        internal static ColorMap MAGENTA_TO_TRANSPARENT = null;

        #endregion // Static Data Memebers
    }
    #endregion // ActivityIndicatorUIElementBase

}
