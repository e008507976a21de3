using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>
	/// UI Element that contains a <see cref="Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthAreaUIElement"/>, and scroll buttons.
	/// </summary>
	public class UltraCalendarDropDownUIElement : ControlUIElementBase
	{
		/// <summary>
		/// Creates a new <b>UltraCalendarDropDownUIElement</b> object.
		/// </summary>
		/// <param name="containingControl">The control associated with the element.</param>
		/// <param name="owningControl">The control that contains the element.</param>
		public UltraCalendarDropDownUIElement(UltraCalendarDropDownControl containingControl, IUltraControl owningControl) : base(containingControl, owningControl) {}

		#region Private Properties

		private UltraCalendarCombo CalendarCombo { get { return (UltraCalendarCombo)this.UltraControl; } }
		private UltraCalendarDropDownControl DropDownControl { get { return (UltraCalendarDropDownControl)this.Control; } }

		#endregion //Private Properties

		#region Base class overrides

		/// <summary>
		/// Gets the <see cref="UIElementBorderStyle"/> used to draw the borders of this element.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the border style is other than -1 or Default / Border3DSize.Default, then
		/// the UIElement will automatically adjust the Rect property to account for the border.</p>
		/// </remarks>
		public override UIElementBorderStyle BorderStyle { get { return this.CalendarCombo.BorderStyleDropDownResolved; } }

		/// <summary>
		/// Initializes an AppearanceData structure with the resolved appearance of the associated UIElement
		/// </summary>
		/// <param name="appearance">
		/// An AppearanceData object that contains resolved appearance info. When overriding this method, use
		/// Association.ResolveAppearance to resolve the required properties in appearance.
		/// </param>
		/// <param name="requestedProps">Specifies which peroperties need to be resolved.</param>
		/// <seealso cref="Association.ResolveAppearance(ref AppearanceData, ref AppearancePropFlags)"/>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			CalendarCombo.ResolveCalendarAppearance(ref appearance, ref requestedProps);
		}

		#endregion //Base class overrides
		
		#region Positioning
		
		/// <summary>
		/// This method is called internally to position child elements. This method
		/// can be overriden so that derived classes can position their children
		/// themselves.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Cache the element. Should we need to rebuild it, we'll be handed
			// the old one back.
			//
			UIElementsCollection oldElements = this.ChildElements;
			// Clearing the field makes the ChildElements getter build a fresh collection, while
			// oldElements still holds the previous children so existing date button and scroll
			// elements can be pulled from it and reused.
			this.childElementsCollection = null;

			// The month area is created once and kept across layouts; it is never taken from
			// oldElements, so it must be re-added below every time.
			if (this.monthArea == null)
				this.monthArea = new MonthAreaUIElement(this);

			UltraCalendarCombo.ComboMetricsClass comboMetrics = this.CalendarCombo.ComboMonthSizeInfo;

			// This is to make sure the size is correct if the dropdown is resized. 
			if (this.Rect.Width != Control.Bounds.Width && this.Rect.Height != Control.Bounds.Height)
				this.Rect = new Rectangle(this.Rect.X, this.Rect.Y, Control.Bounds.Width, Control.Bounds.Height);

			Rectangle rctInside = this.RectInsideBorders;

			Size totalCalendarSize = comboMetrics.TotalCalendarSize;
			// The month area sits at the top-left inside the borders at its full calculated size;
			// everything after works in the space left below it.
			monthArea.Rect = new Rectangle(rctInside.Location, totalCalendarSize);
			
			// Shrinking height and moving Y by the same amount keeps the bottom edge fixed, e.g.
			// an inside rect at Y 2, height 200 with a 150 high calendar becomes Y 152, height 50.
			rctInside.Height -= totalCalendarSize.Height;
			rctInside.Y += totalCalendarSize.Height;

			// the date buttons are in the child elements collection only, so add
			// the month area to the collection too
			this.ChildElements.Add(this.monthArea);

			// now position the scroll buttons
			UltraCalendarCombo calendarCombo = this.CalendarCombo;
			int scrollButtonWidth = comboMetrics.ScrollButtonSize.Width;
			// Half the month header border width, e.g. a border 2 wide gives an offset of 1, keeps
			// the scroll buttons off the header border line.
			int offsetFromMonthAreaBorder = comboMetrics.BorderWidth(calendarCombo.BorderStyleMonthHeaderResolved, false).Width / 2;

			// The helper receives oldElements so it can reuse existing scroll button elements
			// instead of creating new ones on each layout.
			MonthViewMultiScrollButtonUIElementBase.PositionElementHelper(this, calendarCombo, calendarCombo.MonthScrollButtonsVisibleResolved, calendarCombo.YearScrollButtonsVisibleResolved, scrollButtonWidth, false, this.monthArea.RectInsideBorders, offsetFromMonthAreaBorder, comboMetrics.MonthHeaderPadding, comboMetrics.MaxMonthAreaSize.Width, oldElements);

			// Returning here leaves any old date button element out of the new collection, so it
			// is no longer shown.
			if (!this.CalendarCombo.DateButtonAreaVisible)
				return;

			// now position the date button element.
			Size dateButtonAreaSpacing = comboMetrics.DateButtonAreaSpacing;
			Point dateButtonLocation = new Point(rctInside.Location.X + dateButtonAreaSpacing.Width, rctInside.Location.Y + dateButtonAreaSpacing.Height);
			Rectangle buttonsRect = new Rectangle(dateButtonLocation, comboMetrics.DateButtonAreaSize);

			// An empty button area adds no element, so a zero size from the metrics hides the date
			// buttons without error.
			if (buttonsRect.Height == 0 || buttonsRect.Width == 0)
				return;

			// The found element is removed from oldElements, so it can only be reused once per
			// layout.
			DateButtonAreaUIElement dateButtonElement = UIElement.ExtractExistingElement(oldElements, typeof(DateButtonAreaUIElement), true) as DateButtonAreaUIElement;

			if (dateButtonElement == null)
				dateButtonElement = new DateButtonAreaUIElement(this);

			dateButtonElement.Rect = buttonsRect;
			this.ChildElements.Add(dateButtonElement);
		}

		#endregion //Positioning
		
		#region Private Methods

		#region ExtractScrollElement

		/// <summary>
		/// Finds the old element whose ScrollButton context equals the given button; returns null
		/// when there is none, and the cast throws if the match is not a
		/// MonthScrollButtonUIElement.
		/// </summary>
		private static MonthScrollButtonUIElement ExtractScrollElement(ScrollButton scrollButton, UIElementsCollection oldElements)
		{
			foreach (UIElement element in oldElements)
			{
				if (scrollButton.Equals( element.GetContext(typeof(ScrollButton)) ) )
					return (MonthScrollButtonUIElement)element;
			}

			return null;
		}

		#endregion //ExtractScrollElement

		#endregion //Private Methods

		#region UIRole

		/// <summary>
		/// Returns the <see cref="Infragistics.Win.UIRole"/> for this element.
		/// </summary>
		/// <value>The <see cref="Infragistics.Win.UIRole"/> for this element</value>
		/// <remarks>
		/// <p class="body">If you are implementing your own element which is linked to a separate UI Role implementation, you must implement the UIRole property and return the corresponding UI Role for the element. If you are directly inheriting from UIElement, your class does not use roles, and there is no alternative than to leave this property as null (Nothing in VB.Net).</p>
		/// </remarks>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraCalendarCombo calendarCombo = this.CalendarCombo;
				// The as-cast yields null when ComponentRole is another type, and GetRole is then
				// called on null.
				UltraCalendarComboRole calendarComboRole = calendarCombo.ComponentRole as UltraCalendarComboRole;
				return calendarComboRole.GetRole(CalendarComboApplicationStylingRole.CalendarComboDropDown);
			}
		}
		#endregion //UIRole

		private MonthAreaUIElement monthArea = null;
	}
}
