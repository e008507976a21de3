using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Base class for ui elements that raise PropertyChanged event when IsHotTracking property changes.
	/// </summary>
	public class HotTrackableUIElementBase : UIElement
	{
		#region HotTrackableUIElementBase
		/// <summary>
		/// Initializes a new <see cref="HotTrackableUIElementBase"/>
		/// </summary>
		/// <param name="parent">Parent element</param>
		public HotTrackableUIElementBase( UIElement parent ) : base( parent )
		{
		}

		#endregion // HotTrackableUIElementBase

		#region Base Class Overrides

		#region UltraScheduleControlBase

		private UltraScheduleControlBase ultraScheduleControlBase = null;

		/// <summary>
		/// Cached after the first non-null cast of Control.
		/// </summary>
		internal UltraScheduleControlBase UltraScheduleControlBase
		{
			get
			{
				if ( null == this.ultraScheduleControlBase )
					this.ultraScheduleControlBase = this.Control as UltraScheduleControlBase;

				return this.ultraScheduleControlBase;
			}
		}

		#endregion // UltraScheduleControlBase

		#region CanHotTrack
		/// <summary>
		/// Determines if an element can be hot tracked.
		/// </summary>
		protected virtual bool CanHotTrack
		{
			get
			{
				return true;
			}
		}

		#endregion // CanHotTrack	
	
		#region IsHotTracking

		/// <summary>
		/// Returns true if element is current hot tracked element.
		/// </summary>
		/// <remarks>
		/// <p class="body">The IsHotTracking property returns true if the element is the current hot tracked element.  The HotTrackingElement property returns the current hot tracked element.</p>
		/// <p class="body">The HotTrackableUIElementBase object will fire a PropertyChanged event when this property's value changes.  This is the only property on the HotTrackableUIElementBase that supports a property changed notification.  Use this event to trigger re-draw of hot tracked elements.</p>
		/// </remarks>
		/// <seealso cref="UltraScheduleUIElementsHelperBase.HotTrackingElement"/>
		public bool IsHotTracking
		{
			get
			{
				// True only while this element is the control's hot-tracking element and
				// CanHotTrack allows it; overriding CanHotTrack to false hides it even when it is
				// the current element.
				return this.CanHotTrack && this.UltraScheduleControlBase.HotTrackingElement == this;
			}
		}
		#endregion IsHotTracking

		#region OnMouseEnter
		protected override void OnMouseEnter()
		{
            base.OnMouseEnter();
			// The element becomes hot before it repaints so the redraw reflects the new state.
			this.UltraScheduleControlBase.HotTrackingElement = this;
			this.Invalidate( true );
		}
		#endregion OnMouseEnter
	
		#region OnMouseLeave

		protected override void OnMouseLeave()
		{
			// Cleared before the base call and before the redraw, so both see the element as no
			// longer hot.
			this.UltraScheduleControlBase.HotTrackingElement = null;
            base.OnMouseLeave();		
			this.Invalidate( true );
		}

		#endregion OnMouseLeave

		#endregion // Base Class Overrides
	}
}
