using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// What the multi-month view's and the calendar combo's month, day and scroll button elements ask of their
	/// control: which scroll buttons show, the buttons in order, and the accessible objects accessibility
	/// navigation moves between.
	/// </summary>
	public abstract partial class UltraMonthViewMultiBase
	{
		private DefaultableBoolean yearScrollButtonsVisible = DefaultableBoolean.Default;

		/// <summary>
		/// Set when the elements were rebuilt; the next paint tells accessibility clients the children were
		/// reordered.
		/// </summary>
		internal bool AccessibilityNotifyReorder { get; set; }

		/// <summary>
		/// Whether the months show the buttons that scroll by a year beside the month scroll buttons (Default: no).
		/// </summary>
		[DefaultValue( DefaultableBoolean.Default )]
		public DefaultableBoolean YearScrollButtonsVisible
		{
			get { return this.yearScrollButtonsVisible; }
			set
			{
				if ( value == this.yearScrollButtonsVisible )
					return;

				this.yearScrollButtonsVisible = value;
				this.DirtyCalendarElements( );
			}
		}

		/// <summary>True when the months show the month scroll buttons.</summary>
		internal bool MonthScrollButtonsVisibleResolved
		{
			get { return this.ScrollButtonsVisibleResolved; }
		}

		/// <summary>True when the months show the year scroll buttons too.</summary>
		internal bool YearScrollButtonsVisibleResolved
		{
			get { return this.ScrollButtonsVisibleResolved && this.yearScrollButtonsVisible == DefaultableBoolean.True; }
		}

		/// <summary>The scroll buttons shown, in drawing order (left ones first).</summary>
		internal MonthViewMultiScrollButtonUIElementBase[] ScrollButtons
		{
			get
			{
				List<MonthViewMultiScrollButtonUIElementBase> buttons = new List<MonthViewMultiScrollButtonUIElementBase>( );
				CollectScrollButtons( this.UIElement, buttons );
				return buttons.ToArray( );
			}
		}

		private static void CollectScrollButtons( UIElement parent, List<MonthViewMultiScrollButtonUIElementBase> buttons )
		{
			if ( parent == null )
				return;

			foreach ( UIElement child in parent.ChildElements )
			{
				MonthViewMultiScrollButtonUIElementBase button = child as MonthViewMultiScrollButtonUIElementBase;

				if ( button != null )
					buttons.Add( button );
				else
					CollectScrollButtons( child, buttons );
			}
		}

		/// <summary>
		/// The scroll buttons shown, with the index of <paramref name="button"/> among them (-1 when it is not).
		/// </summary>
		internal MonthViewMultiScrollButtonUIElementBase[] GetScrollButtons( MonthViewMultiScrollButtonUIElementBase button, out int location )
		{
			MonthViewMultiScrollButtonUIElementBase[] buttons = this.ScrollButtons;
			location = Array.IndexOf( buttons, button );
			return buttons;
		}

		private AccessibleObject GetMonthScrollButtonAccessibleObject( ScrollButton type )
		{
			foreach ( MonthViewMultiScrollButtonUIElementBase button in this.ScrollButtons )
			{
				if ( button is MonthScrollButtonUIElement && button.ScrollButtonType == type )
					return button.AccessibilityInstance;
			}

			return null;
		}

		/// <summary>The accessible object of the month scroll button on the left, or null.</summary>
		internal AccessibleObject LeftMonthScrollButtonAccessibleObject
		{
			get { return this.GetMonthScrollButtonAccessibleObject( ScrollButton.Left ); }
		}

		/// <summary>The accessible object of the month scroll button on the right, or null.</summary>
		internal AccessibleObject RightMonthScrollButtonAccessibleObject
		{
			get { return this.GetMonthScrollButtonAccessibleObject( ScrollButton.Right ); }
		}

		/// <summary>
		/// Where Next goes from the last month: the right month scroll button, when shown.
		/// </summary>
		internal virtual AccessibleObject GetMonthNextAccessibleObject( )
		{
			return this.MonthScrollButtonsVisibleResolved ? this.RightMonthScrollButtonAccessibleObject : null;
		}

		/// <summary>
		/// Where Down goes from the bottom row of months: nowhere in the multi-month view.
		/// </summary>
		internal virtual AccessibleObject GetMonthDownAccessibleObject( )
		{
			return null;
		}

		/// <summary>
		/// Where Previous goes from the right scroll button: the last visible month.
		/// </summary>
		internal AccessibleObject GetScrollButtonPreviousAccessibleObject( )
		{
			VisibleMonths months = this.VisibleMonths;

			return months != null && months.Count > 0 ? months[months.Count - 1].AccessibilityObject : null;
		}

		/// <summary>The accessible object of the active day's element, or null when it is not shown.</summary>
		internal AccessibleObject ActiveDayAccessibleObject
		{
			get
			{
				Day active = this.CalendarInfo != null ? this.CalendarInfo.ActiveDay : null;

				if ( active == null )
					return null;

				UIElement element = FindDay( this.UIElement, active.Date.Date );
				return element != null ? element.AccessibilityInstance : null;
			}
		}

		private static UIElement FindDay( UIElement parent, DateTime date )
		{
			if ( parent == null )
				return null;

			foreach ( UIElement child in parent.ChildElements )
			{
				MonthViewMulti.DayUIElement day = child as MonthViewMulti.DayUIElement;

				if ( day != null && day.Date.Date == date )
					return child;

				UIElement found = FindDay( child, date );

				if ( found != null )
					return found;
			}

			return null;
		}
	}

	/// <summary>
	/// The calendar combo's date button tool tips and its text box's context menu.
	/// </summary>
	public partial class UltraCalendarCombo
	{
		private bool useEditContextMenu = true;

		/// <summary>
		/// Whether the text box shows the standard edit context menu (cut, copy, paste) when no ContextMenu is set.
		/// </summary>
		[DefaultValue( true )]
		public bool UseEditContextMenu
		{
			get { return this.useEditContextMenu; }
			set { this.useEditContextMenu = value; }
		}

		/// <summary>Shows the date button's tool tip, when it has one.</summary>
		internal void DisplayButtonToolTip( DateButton button )
		{
			if ( button == null || string.IsNullOrEmpty( button.ToolTip ) || this.ToolTipComponent == null )
				return;

			this.ToolTipComponent.ToolTipText = button.ToolTip;
			this.ToolTipComponent.Show( Control.MousePosition + new Size( 0, 20 ) );
		}

		/// <summary>Hides a date button's tool tip.</summary>
		internal void HideButtonToolTip( )
		{
			if ( this.ToolTipComponent != null )
				this.ToolTipComponent.Hide( );
		}
	}
}
