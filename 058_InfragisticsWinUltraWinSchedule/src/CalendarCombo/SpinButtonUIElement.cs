using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
	{
	/// <summary>
	/// Spin button element used by the calendar combo.
	/// </summary>
	public class SpinButtonUIElement : Infragistics.Win.SpinButtonUIElement
		{
		/// <summary>
		/// This reference stays null when the element is hosted neither directly on an
		/// UltraCalendarCombo nor under a CalendarComboEditor element. Spin methods then fall back
		/// or do nothing.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo calendarCombo;

		/// <summary>
		/// Initializes a new instance of the <see cref="SpinButtonUIElement"/> class.
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		/// <param name="autoRepeatDelay">Delay between auto repeated spin (in milliseconds)</param>
		/// <param name="initialDelay">Delay before we start auto repeat spin (in milliseconds)</param>
		public SpinButtonUIElement ( UIElement parent, int autoRepeatDelay, int initialDelay )
			: base( Orientation.Vertical, parent, autoRepeatDelay, initialDelay )
			{
			// Try to get a cached reference to the CalendarCombo.
			//
			this.calendarCombo = this.Control as UltraCalendarCombo;

			// If the element is not hosted directly on the combo control, for example when
			// embedded in another control, the combo is found through the parent's
			// CalendarComboEditor instead.
			if ( this.calendarCombo == null )
				{
				EmbeddableUIElementBase embeddable = this.Parent as EmbeddableUIElementBase;

				if ( embeddable != null )
					{
					CalendarComboEditor calendarComboEditor = embeddable.Editor as CalendarComboEditor;

					if ( calendarComboEditor != null )
						this.calendarCombo = calendarComboEditor.CalendarComboControl;
					}
				}

			// For touch mode, always show the horizontal arrow buttons.
			this.AlwaysDrawHorizontalInTouchMode = true;

			}

		/// <summary>
		/// Spins the calendar combo in the specified direction.
		/// </summary>
		/// <param name="direction">The direction to spin</param>
		protected override void SpinButtonClick ( ScrollButton direction )
			{
			// The calendarCombo cached reference should only be non-null if we found it either
			// in the parent or the owning Control.
			//
			if ( this.calendarCombo == null )
				return;

			// Without an embeddable parent there is no owner to ask about the read-only or enabled
			// state, so the spin goes ahead.
			EmbeddableUIElementBase embeddable = this.Parent as EmbeddableUIElementBase;

			if ( embeddable != null )
				{
				// If the editor is readonly or disabled, don't take any action.
				//
				if ( embeddable.Owner.IsReadOnly( embeddable.OwnerContext ) || !embeddable.Owner.IsEnabled( embeddable.OwnerContext ) )
					return;
				}

			// Tell the calendar combo we should spin in this direction.
			//
			this.calendarCombo.Spin ( direction );
			}

		/// <summary>
		/// Returns whether a spin in the specified direction is possible.
		/// </summary>
		/// <param name="direction">The direction to spin</param>
		/// <returns>True if the spin can be performed.</returns>
		protected override bool CanSpin ( ScrollButton direction )
			{

			// The read-only and disabled checks come before the combo lookup, so such an editor
			// reports that it cannot spin even when no combo was found.
			EmbeddableUIElementBase embeddable = this.Parent as EmbeddableUIElementBase;

			if ( embeddable != null )
				{
				// If the editor is readonly or disabled, don't take any action.
				//
				if ( embeddable.Owner.IsReadOnly( embeddable.OwnerContext ) || !embeddable.Owner.IsEnabled( embeddable.OwnerContext ) )
					return false;
				}

			// The calendarCombo cached reference should only be non-null if we found it either
			// in the parent or the owningControl.
			//
			if ( this.calendarCombo == null )
				return base.CanSpin ( direction );

			// The combo decides, for example whether the date can still move in that direction.
			return this.calendarCombo.CanSpin ( direction );
			}

		/// <summary>
		/// Returns the button style of the spin buttons.
		/// </summary>
		protected override UIElementButtonStyle ButtonStyle
			{
				get
				{
				CalendarComboEditorUIElement embeddableParent = 
					this.GetAncestor(typeof(CalendarComboEditorUIElement) ) as CalendarComboEditorUIElement;

				Debug.Assert(embeddableParent != null, "Failed to access the embeddable element in SpinButtonUIElement.ButtonStyle");

				// With no editor ancestor, Default is returned as it is, without being mapped to
				// Button as below.
				if ( embeddableParent == null )
					return UIElementButtonStyle.Default;

				UIElementButtonStyle style = UIElementButtonStyle.Default;

				embeddableParent.Owner.GetButtonStyle(embeddableParent.OwnerContext, out style );
				
				// A Default style from the owner becomes Button, so the spin buttons are always
				// drawn with a concrete button style.
				if ( style == UIElementButtonStyle.Default )
					return UIElementButtonStyle.Button;

				return style;
			}
		}

		/// <summary>
		/// Returns the button style of the spin buttons.
		/// </summary>
		internal UIElementButtonStyle ButtonStyleInternal
		{
			get
			{
				return this.ButtonStyle;
			}
		}

		/// <summary>
		/// Resolves the appearance of the element.
		/// </summary>
		/// <param name="appearance">The AppearanceData reference to be populated</param>
		/// <param name="requestedProps">Flags that indicate which properties need to be resolved</param>
		protected override void InitAppearance ( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
			{
			CalendarComboEditorUIElement embeddableParent = 
				this.GetAncestor(typeof(CalendarComboEditorUIElement) ) as CalendarComboEditorUIElement;

			if ( embeddableParent == null )
				{
				// Outside a combo editor there is no owner to resolve from, so only the base
				// appearance is applied.
				base.InitAppearance ( ref appearance, ref requestedProps );
				return;
				}

			// Resolve appearance using the embeddable owner's selection strategy.
			//
			embeddableParent.Owner.ResolveAppearance ( 
				embeddableParent.OwnerContext, 
				ref appearance, 
				ref requestedProps, 
				EmbeddableEditorArea.SpinButton, 
				embeddableParent.IsHotTracking );

			// Flags are cleared only after this element has supplied a value. Clearing them stops
			// the base call from overriding the fallback colors.
			if ( 0 != ( requestedProps & AppearancePropFlags.BackColor ) && 
				 ! appearance.HasPropertyBeenSet ( AppearancePropFlags.BackColor ) )
				{
				appearance.BackColor = SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColor;
				}

			if ( 0 != ( requestedProps & AppearancePropFlags.ForeColor ) && 
				 ! appearance.HasPropertyBeenSet ( AppearancePropFlags.ForeColor ) )
				{
					bool isDisabled = false;
					bool isReadOnly = false;
					CalendarComboEditorUIElement comboEditorUIElement = 
						this.GetAncestor(typeof(CalendarComboEditorUIElement) ) as CalendarComboEditorUIElement;

					if ( comboEditorUIElement != null )
					{
						isDisabled = !comboEditorUIElement.Owner.IsEnabled(comboEditorUIElement.OwnerContext);
						isReadOnly = comboEditorUIElement.Owner.IsReadOnly(comboEditorUIElement.OwnerContext);
					}

				// Disabled and read-only editors both get dimmed arrow text, which matches
				// SpinButtonClick ignoring clicks in both states.
				if( isDisabled || isReadOnly )
					appearance.ForeColor = SystemColors.ControlDark;
				else
					appearance.ForeColor = SystemColors.ControlText;

				requestedProps &= ~AppearancePropFlags.ForeColor;
				}

			base.InitAppearance ( ref appearance, ref requestedProps );
			}     

		/// <summary>
		/// Handles a mouse down on the element.
		/// </summary>
		protected override bool OnMouseDown ( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
			{
			// Try to get access to the embeddable parent.  If not available then we can't autoenter edit mode.
			//
			CalendarComboEditorUIElement embeddableParent = this.Parent as CalendarComboEditorUIElement;

			if ( embeddableParent == null )
				return base.OnMouseDown ( e, adjustableArea, ref captureMouseForElement );

			// Give the app a shot at cancelling the mouse down 
			// (or changing the element we should captureMouseFor).
			//
			bool cancelled = embeddableParent.RaiseMouseDownEvent ( embeddableParent, e, e.Button == MouseButtons.Left );

			// If the editor is disabled, don't take any action.
			//
			if ( ! embeddableParent.Owner.IsEnabled ( embeddableParent.OwnerContext ) )
				return base.OnMouseDown ( e, adjustableArea, ref captureMouseForElement );

			if ( e.Button == MouseButtons.Left )
				{
				// Enter edit mode on click if the owner allows it.
				//
				if ( ! embeddableParent.Editor.IsInEditMode 
					&& embeddableParent.Owner.EnterEditModeOnClick ( embeddableParent.OwnerContext ) )
					{
					// The edit-mode state is checked again below, because the owner or editor may
					// refuse to enter edit mode.
					embeddableParent.Editor.EnterEditMode ( (EmbeddableUIElementBase) embeddableParent );
					}

				// If the editor is not in edit mode, don't perform the action.
				//
				if ( ! embeddableParent.Editor.IsInEditMode )
					return cancelled;
				}

			return base.OnMouseDown ( e, adjustableArea, ref captureMouseForElement );
			}

		/// <summary>
		/// Creates a spin scroll button element.
		/// </summary>
		/// <param name="direction">The direction the spinscrollbutton will scroll</param>
		/// <param name="autoRepeatDelay">Delay between auto repeated spin (in milliseconds)</param>
		/// <param name="initialDelay">Delay before we start auto repeat spin (in milliseconds)</param>
		/// <param name="buttonType">Next/Prev Type</param>
		/// <returns>The new spin scroll button element.</returns>
		protected override SpinScrollButtonUIElement CreateSpinScrollButton(
			ScrollButton direction, 
			int autoRepeatDelay, 
			int initialDelay,
			SpinButtonTypes buttonType)
			{
			// This overload passes buttonType on, so every scroll button is built with the
			// constructor that takes the button type.
			return new CalendarComboSpinScrollButtonUIElement( this, direction, autoRepeatDelay, initialDelay, buttonType);
			}

		}

	/// <summary>
	/// UIElement for a spin scroll button  
	/// </summary>
	public class CalendarComboSpinScrollButtonUIElement : 
		Infragistics.Win.UltraWinEditors.EditorButtonSpinScrollButtonUIElementBase
		{
		/// <summary>
		/// Initializes a new instance of the <see cref="CalendarComboSpinScrollButtonUIElement"/> class.
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		/// <param name="direction">The direction the element will scroll</param>
		/// <param name="autoRepeatDelay">Delay between auto repeated spin (in milliseconds)</param>
		/// <param name="initialDelay">Delay before we start auto repeat spin (in milliseconds)</param>
		/// <param name="buttonType">Next/Prev Type</param> 
		public CalendarComboSpinScrollButtonUIElement(
			SpinButtonUIElement parent, 
			ScrollButton direction, 
			int autoRepeatDelay, 
			int initialDelay,
			SpinButtonTypes buttonType ) :
			base( parent, direction, autoRepeatDelay, initialDelay, buttonType )
			{
			}

		/// <summary>
		/// Initializes a new instance of the <see cref="CalendarComboSpinScrollButtonUIElement"/> class.
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		/// <param name="direction">The direction the element will scroll</param>
		/// <param name="autoRepeatDelay">Delay between auto repeated spin (in milliseconds)</param>
		/// <param name="initialDelay">Delay before we start auto repeat spin (in milliseconds)</param>
		public CalendarComboSpinScrollButtonUIElement(
			SpinButtonUIElement parent, 
			ScrollButton direction, 
			int autoRepeatDelay, 
			int initialDelay) :
			base( parent, direction, autoRepeatDelay, initialDelay )
			{			
			}

		/// <summary>
		/// Returns the button style for a spinner element.
		/// </summary>
		/// <returns>The button style for the button</returns>
		protected override UIElementButtonStyle GetButtonStyle()
		{
			SpinButtonUIElement spinButtonUIElement = this.parentElement as SpinButtonUIElement;

			// This assumes the parent is always a calendar combo SpinButtonUIElement.
			// CreateSpinScrollButton above is the place that sets up that parent.
			return spinButtonUIElement.ButtonStyleInternal;
		}
	}

}
