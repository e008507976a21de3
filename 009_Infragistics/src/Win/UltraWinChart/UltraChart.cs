using System;
using System.ComponentModel.Design.Serialization;
using SR = System.Resources.ResourceManager;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.ComponentModel.Design;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Util;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Serializer;
using Infragistics.UltraChart.Core.Data;
using Infragistics.UltraChart.Core.Provider;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Layout.Core;
using Infragistics.UltraChart.Core.Grid;
using Infragistics.UltraChart.Shared.Annotations;
using Infragistics.UltraChart.Shared.Styles.Maps;
using Infragistics.Shared;
using Infragistics.UltraChart.Core.Events;


using Infragistics.Win.UltraWinChart.WinChartHelper;
using Infragistics.Win.UltraWinChart.WinChartHelper.Shared;


namespace Infragistics.Win.UltraWinChart
{
    #region ReverseHitTest

    /// <summary>
    /// A class for performing reverse hit testing. not every primitive provides
    /// a meaningful return from the HitTest object. This class is used to specify
    /// a point and a polygon which represents an extent. If the point is located within
    /// the extent (and the point the primitive is specified), then the primitive is returned.
    /// </summary>
    public class ReverseHitTest
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="hull">A poly which represents and exclusive extent</param>
        /// <param name="p">The primitive which will be returned from a search</param>
        public ReverseHitTest(Point[] hull, Primitive p)
        {
            // The primitive is set before the hull, and the hull setter only updates the center,
            // so the order does not matter.
            Primitive = p;
            Hull = hull;
        }

        #region private data

        Point[] _Hull		= null;
        Primitive _Primitive = null;
        Point _Center;
        Point _ExclusivePoint;

        #endregion private data

        #region public properties
        /// <summary>
        /// Gets or sets the polygon which indicates the exclusive extent
        /// </summary>
        public Point[] Hull
        {
            get
            {
                return _Hull;
            }

            set
            {
                _Hull = value;
                // A null or empty hull leaves the center at its previous value, which stops a
                // divide by zero on the length.
                if (_Hull != null && _Hull.Length > 0)
                {
                    // Reset before adding up, because the center may hold a value from an earlier
                    // hull.
                    _Center = Point.Empty;
                    foreach (Point p in _Hull)
                    {
                        // Sums are kept in the center's int fields, so very large coordinates on
                        // many vertices can overflow before the division.
                        _Center.X += p.X;
                        _Center.Y += p.Y;
                    }
                    // Integer division truncates toward zero, so the center is the mean vertex
                    // rounded toward zero; a hull of (0,0), (3,0), (0,3) gives center (1,1).
                    _Center.X /= _Hull.Length;
                    _Center.Y /= _Hull.Length;
                }
            }
        }

        /// <summary>
        /// Gets or sets the primitive which will be returned given a point located within the exclusive Hull
        /// </summary>
        public Primitive Primitive
        {
            get
            {
                return _Primitive;
            }

            set
            {
                _Primitive = value;
            }
        }

        /// <summary>
        /// Gets or sets the center of the specified Hull
        /// </summary>
        public Point Center
        {
            get
            {
                return _Center;
            }

            // Setting the center directly is allowed; the next hull assignment that is not empty
            // overwrites it.
            set
            {
                _Center = value;
            }
            
        }

        /// <summary>
        /// Gets or sets the point which (if within the Hull) will result in the primitive being returned
        /// </summary>
        public Point ExclusivePoint
        {
            get
            {
                return _ExclusivePoint;
            }

            set
            {
                _ExclusivePoint = value;
            }
        }
        #endregion public properties
    }
    #endregion ReverseHitTest

	/// <summary>
	/// Component to render charts using Microsoft.NET+ ‘GDI Graphics’
	/// </summary>
	public partial class UltraChart : System.Windows.Forms.UserControl, IChartComponent, ISupportInitialize, ISupportPresetSerialization, IUltraLicensedComponent
	{
		#region Smoothing Mode

        /// <summary>
        /// Gets/sets the SmoothingMode property
        /// </summary>
        [DefaultValue (SmoothingMode.AntiAlias)]
        [LocalizedDescription("SR_20063_19")]
        public virtual SmoothingMode SmoothingMode
        {
            get
            {
                return _SmoothingMode;
            }
            set
            {
                // Invalid is the only value refused here; any other SmoothingMode value is stored
                // without checks.
                if (value == SmoothingMode.Invalid)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _SmoothingMode = value;
                // Layers are invalidated after storing, so the next redraw uses the new smoothing
                // mode.
                InvalidateLayers();
            }
        }
		#endregion Smoothing Mode

		#region Events


        #region EVENT_INVALIDDATARECEIVED

		/// <summary>
		/// Each event uses its own object instance as a key, compared by reference, so every key
		/// stays distinct even though they are all plain objects. They must stay static readonly so
		/// that adding and removing handlers use the same key.
		/// </summary>
		private static readonly object EVENT_INVALIDDATARECEIVED = new object();
        #endregion EVENT_INVALIDDATARECEIVED

        #region EVENT_CHARTDATACLICKED

		private static readonly object EVENT_CHARTDATACLICKED = new object();
		#endregion EVENT_CHARTDATACLICKED

        #region EVENT_CHARTDATADOUBLECLICKED

		private static readonly object EVENT_CHARTDATADOUBLECLICKED = new object();
		#endregion EVENT_CHARTDATADOUBLECLICKED

        #region EVENT_SCROLLING

		private static readonly object EVENT_SCROLLING = new object();
		#endregion EVENT_SCROLLING

        #region EVENT_SCALING

		private static readonly object EVENT_SCALING = new object();
		#endregion EVENT_SCALING

        #region EVENT_DRILLEDDOWN

		private static readonly object EVENT_DRILLEDDOWN	= new object();
		#endregion EVENT_DRILLEDDOWN

        #region EVENT_DATAITEMOVER

		private static readonly object EVENT_DATAITEMOVER	= new object();
		#endregion EVENT_DATAITEMOVER

        #region EVENT_DATAITEMOUT

		private static readonly object EVENT_DATAITEMOUT	= new object();
		#endregion EVENT_DATAITEMOUT

        #region EVENT_CHART3DTRANSFORMED

		private static readonly object EVENT_CHART3DTRANSFORMED = new object();
		#endregion EVENT_CHART3DTRANSFORMED

        #region EVENT_INTERPOLATEVALUES

		private static readonly object EVENT_INTERPOLATEVALUES 	= new object();
		#endregion EVENT_INTERPOLATEVALUES

        #region EVENT_CHARTTYPECHANGED

		private static readonly object EVENT_CHARTTYPECHANGED = new object();
		#endregion EVENT_CHARTTYPECHANGED

        #region EVENT_FILLSCENEGRAPH

		private static readonly object EVENT_FILLSCENEGRAPH = new object();
		#endregion EVENT_FILLSCENEGRAPH


		#region EVENT_UPDATED

		/// <summary>
		/// Same keying scheme as the other events; a new event needs its own new object instead of
		/// reusing one of these.
		/// </summary>
		private static readonly object EVENT_UPDATED = new object();
		#endregion EVENT_UPDATED


		#endregion Events

	}
}
