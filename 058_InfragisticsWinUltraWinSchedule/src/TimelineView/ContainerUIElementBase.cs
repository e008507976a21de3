/*
 * Base for layout-only elements: they draw no background and no borders and have no styling role.
 * The layout pass resolves the ITimelineControl and its metrics, then hands them, together with
 * the previous children and the inner rectangle, to an internal virtual overload that subclasses
 * override. When Control is not an ITimelineControl, the element is left with no children.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinSchedule.TimelineView;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// Base class for elements which are pure 'containers' for child elements..
	/// </summary>
    public class ContainerUIElementBase
		: UIElement
	{
        #region Constructor
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
		public ContainerUIElementBase( UIElement parent )
            : base( parent ) {	}
        #endregion

		#region Base class overrides

		#region InitAppearance
		/// <summary>
		/// Together with the two empty overrides below, this suppresses appearance and background
		/// painting, so only the child elements are visible.
		/// </summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// no background..
		}
		#endregion // InitAppearance

		#region DrawBackColor
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// no background..
		}
		#endregion // DrawBackColor

		#region DrawImageBackground
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
			// no background..
		}
		#endregion // DrawImageBackground

        #region BorderSides

        /// <summary>
        /// No border sides are drawn; the setter throws.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get { return 0; }
            set 
            { 
                // can't be changed
                throw new NotSupportedException();
            }
        }
        #endregion // BorderSides

        #region BorderStyle

        public override UIElementBorderStyle BorderStyle
        {
            // No border style; the setter throws.
            get { return UIElementBorderStyle.None; }
            set 
            { 
                // can't be changed
                throw new NotSupportedException();
            }
        }
        #endregion // BorderStyle

		#region UIRole

		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				// container elements have no application styling role
				return null;
			}
		}

		#endregion

		#region PositionChildElements

		protected override void PositionChildElements()
		{
			// The previous children are passed to the overload so subclasses can recycle them. The
			// collection is cleared first, so anything not re-added is dropped.
			UIElementsCollection oldElements = this.ChildElements;
			childElementsCollection = null;

			Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl = this.Control as Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl;

			if (timelineControl != null)
			{
				Rectangle rectInsideBorders = this.RectInsideBorders;
				Infragistics.Win.UltraWinSchedule.Timeline.TimelineMetricsBase metrics = timelineControl.Metrics;
				
				this.PositionChildElements(timelineControl, metrics, oldElements, rectInsideBorders);
			}
		}

		/// <summary>
		/// Subclasses are expected to override this; the base version only raises a debug failure
		/// and adds no children.
		/// </summary>
		internal virtual void PositionChildElements( 
			Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl, 
			Infragistics.Win.UltraWinSchedule.Timeline.TimelineMetricsBase metrics, 
			UIElementsCollection oldElements, 
			Rectangle rectInsideBorders)
		{
			Debug.Fail("Should not be hitting the base class implementation; this element's sole purpose is to position other elements.");
		}

		#endregion // PositionChildElements
		#endregion // Base class overrides
    }
}
