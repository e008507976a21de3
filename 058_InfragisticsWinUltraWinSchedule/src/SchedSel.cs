using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// <see cref="SelectionStrategyExtended"/> class that keeps the pivot item on mouse up
	/// and does not call MouseUp after a drag ends.
	/// </summary>
	/// <seealso cref="SelectionStrategyExtended"/>
    /// <seealso cref="SelectionStrategyExtendedAutoDrag"/>
    public class SelectionStrategyExtended : Infragistics.Win.SelectionStrategyExtended
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="selectionManager">The <see cref="ISelectionManager"/></param>
		public SelectionStrategyExtended( ISelectionManager selectionManager)
			: base( selectionManager, false)
		{
		}
		
		/// <summary>
		/// Returns whether to change the item to which to extend the selection to when the mouse up
		/// occurs. This is false by default. However derived classes can override the conditions
		/// under which it's false so they can specialize the behavior.
		/// </summary>
		protected override bool SetPivotItemOnMouseUp
		{
			// Returning false keeps the pivot where the selection started. A later extended
			// selection then spans from that original start, not from where the mouse was
			// released.
			get { return false; }
		}

		/// <summary>
		/// Returns whether call MouseUp after drag ends.
		/// </summary>
		protected override bool CallMouseUpAfterDragEnd
		{
			// Returning false skips the base class's mouse-up step once a drag has ended, so the
			// drag's end is not also processed as a mouse-up.
			get { return false; }
		}
	}

	/// <summary>
	/// <see cref="SelectionStrategyExtendedAutoDrag"/> class that keeps the pivot item on mouse up
	/// and does not call MouseUp after a drag ends.
	/// </summary>
	/// <seealso cref="SelectionStrategyExtended"/>
	/// <seealso cref="SelectionStrategyExtendedAutoDrag"/>
    public class SelectionStrategyExtendedAutoDrag : Infragistics.Win.SelectionStrategyExtendedAutoDrag
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="selectionManager">The <see cref="ISelectionManager"/></param>
		public SelectionStrategyExtendedAutoDrag( ISelectionManager selectionManager)
			: base( selectionManager, false)
		{
		}
		
		/// <summary>
		/// Returns whether to change the item to which to extend the selection to when the mouse up
		/// occurs. This is false by default. However derived classes can override the conditions
		/// under which it's false so they can specialize the behavior.
		/// </summary>
		protected override bool SetPivotItemOnMouseUp
		{
			// As in SelectionStrategyExtended, the pivot stays at the selection start when the
			// mouse is released.
			get { return false; }
		}

		/// <summary>
		/// Returns whether call MouseUp after drag ends.
		/// </summary>
		protected override bool CallMouseUpAfterDragEnd
		{
			// As in SelectionStrategyExtended, the mouse-up step is skipped after a drag ends.
			get { return false; }
		}
	}
}
