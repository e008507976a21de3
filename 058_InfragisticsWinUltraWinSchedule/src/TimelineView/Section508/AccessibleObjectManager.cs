namespace Infragistics.Win.UltraWinSchedule.TimelineView.Section508
{
	/// <summary>
	/// An internal helper object for filtering, caching, and navigating among accessible items.
	/// </summary>
	internal class AccessibleObjectManager
	{	
		/// <summary>
		/// Both lists are built lazily on first access and then rebuilt in place on every later
		/// access, so one list instance is reused for the life of this manager.
		/// </summary>
		private UltraTimelineView control = null;
		internal IntervalList intervals = null;
		internal OwnerList owners = null;

		internal AccessibleObjectManager(UltraTimelineView control) 
		{
			this.control = control;
		}

		/// <summary>
		/// This method populates and filters the items and returns a deterministic read-only collection of accessible elements.
		/// </summary>
		internal IntervalList Intervals
		{
			get
			{
				// Every read rebuilds the list from the current element tree, so callers always
				// see the visible layout of the moment, at the cost of a full walk per access.
				if (this.intervals == null)
					this.intervals = new IntervalList(this.control);
				else
					this.intervals.Populate(this.control);

				return this.intervals;
			}
		}

		/// <summary>
		/// This method populates and filters the items and returns a deterministic read-only collection of accessible elements.
		/// </summary>
		internal OwnerList Owners
		{
			get
			{
				if (this.owners == null)
					this.owners = new OwnerList(this.control);
				else
					this.owners.Populate(this.control);

				return this.owners;
			}
		}

		/// <summary>
		/// Indexer for returning an item from the cached collection.
		/// </summary>
		internal UIElement this[ int index ]
		{
			get
			{
				// Goes through the Intervals property, so each indexed read repopulates the list
				// first; an out-of-range index yields null rather than throwing.
				return this.Intervals[ index ];
			}
		}
	
		/// <summary>
		/// Returns the neighboring element in the navigation direction specified.
		/// </summary>
		internal System.Windows.Forms.AccessibleObject GetNavigationTarget(UIElement element, System.Windows.Forms.AccessibleNavigation direction, NavigationTargetType targetType )
		{
			UIElement result = null;

			switch ( targetType )
			{
				case NavigationTargetType.Interval:
					result = this.Intervals.GetNavigationTarget( element, direction );
					break;
				case NavigationTargetType.Owner:
					result = this.Owners.GetNavigationTarget( element, direction );
					break;
			}

			// Null when the element is not in the chosen list, the direction is not handled, or
			// the target type matches neither case.
			return result != null ? result.AccessibilityInstance : null;
		}

		internal Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement HScrollBarElement
		{
			get
			{
                UIElement uiElement = this.control.UIElement;

                Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement elem = (uiElement != null) ? uiElement.GetDescendant(typeof(Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement), System.Windows.Forms.Orientation.Horizontal) as Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement : null;

				return elem;
			}
		}

		internal Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement VScrollBarElement
		{
			get
			{
                UIElement uiElement = this.control.UIElement;

                Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement elem = (uiElement != null) ? uiElement.GetDescendant( typeof( Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement ), System.Windows.Forms.Orientation.Vertical ) as Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement : null;
				return elem;
			}
		}

		/// <summary>
		/// With first true the horizontal bar is preferred, otherwise the vertical one; each falls
		/// back to the other, and the result is null only when neither bar exists.
		/// </summary>
		internal Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement GetScrollBarElement( bool first )
		{
			Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement hElem = this.HScrollBarElement;
			Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement vElem = this.VScrollBarElement;

			return first ? ( hElem != null ? hElem : vElem ) : ( vElem != null ? vElem : hElem );
		}
	}
}
