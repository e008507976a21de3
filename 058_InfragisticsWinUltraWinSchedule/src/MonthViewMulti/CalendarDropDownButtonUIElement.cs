/*
 * Supplies the drop-down button of a calendar combo editor. When the owning control is an
 * UltraCalendarCombo, that combo decides the button's appearance, button style and styling role.
 * Otherwise the base editor button behaviour applies. Each member looks the control up again on
 * every call and consults the combo only when the cast succeeds.
 */
using Infragistics.Win.UltraWinSchedule.CalendarCombo;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// Drop down button element of the calendar combo.
	/// </summary>
	public class CalendarDropDownButtonUIElement : EditorWithTextBaseDropDownButtonUIElement
	{
		#region Constructor

		public CalendarDropDownButtonUIElement( EmbeddableUIElementBase parent ) : base( parent )
		{
		}

		#endregion // Constructor

		#region InitAppearance

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraCalendarCombo ucc = this.Control as UltraCalendarCombo;

			// The combo resolves first, using the current button state, so its values are already
			// set when the base call merges in whatever is still requested. For any other control
			// only the base appearance applies.
			if ( ucc != null )
				ucc.ResolveDropDownButtonAppearance( ref appearance, ref requestedProps, this.ButtonState );

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		#endregion // InitAppearance

		#region ButtonStyle

		public override UIElementButtonStyle ButtonStyle
		{
			get
			{
				// Default means "not resolved". It is kept when there is no combo, and whenever
				// the combo's resolution also yields Default the base button style is returned
				// instead.
				UIElementButtonStyle styleToReturn = UIElementButtonStyle.Default;

				UltraCalendarCombo ucc = this.Control as UltraCalendarCombo;

				if ( ucc != null )
				{
					UltraCalendarComboRole calendarComboRole = ucc.ComponentRole as UltraCalendarComboRole;
					// If the component role is missing or is not an UltraCalendarComboRole, a null
					// role is passed to the style resolver.
					Infragistics.Win.AppStyling.UIRole buttonRole = calendarComboRole != null ?
						calendarComboRole.GetRole( CalendarComboApplicationStylingRole.CalendarComboDropDownButton ) : null;

					styleToReturn = ucc.GetResolvedButtonStyle( UIElementButtonStyle.Default, buttonRole );
				}
				
				return styleToReturn != UIElementButtonStyle.Default ? styleToReturn : base.ButtonStyle;
			}
		}

		#endregion // ButtonStyle

		#region UIRole

		/// <summary>
		/// Returns the actual UIRole that the element uses for styling.  The actual component role
		/// will be determined as well as the UIRole/style that the element will use.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraControlBase ucb = this.Control as UltraControlBase;

				if (ucb != null)
				{
					Infragistics.Win.AppStyling.ComponentRole comp = ucb.ComponentRole;

					if ( comp != null )
					{
						UltraCalendarCombo ucc = ucb as UltraCalendarCombo;

						if ( ucc != null )
						{
							UltraCalendarComboRole calendarComboRole = ucc.ComponentRole as UltraCalendarComboRole;

							return calendarComboRole.GetRole(CalendarComboApplicationStylingRole.CalendarComboDropDownButton);
						}

						// Controls other than the combo look the role up by its name. No control,
						// or no component role, gives null.
						return comp.GetRole( "CalendarComboDropDownButton" );
					}
				}

				return null;
			}
		}
		#endregion //UIRole
	}
}
