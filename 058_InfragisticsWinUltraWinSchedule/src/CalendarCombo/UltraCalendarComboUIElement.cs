using System;
using System.Windows.Forms;
using System.ComponentModel;


using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;


namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>
	/// UIElement for the UltraCalendarCombo control.
	/// </summary>
	public class UltraCalendarComboUIElement : ControlUIElementBase
	{
		#region Private Members

		private CalendarComboEditorUIElement calendarComboElement = null;        

		#endregion Private Members

		/// <summary>
		/// Initializes a new <see cref="UltraCalendarComboUIElement"/> instance.
		/// </summary>
		/// <param name="owningControl">The control for which this UIElement is being created</param>
		public UltraCalendarComboUIElement( UltraCalendarCombo owningControl )
			: base( owningControl, owningControl )
		{
		}

		/// <summary>
		/// Returns the named control to which this object applies.
		/// </summary>
		public UltraCalendarCombo UltraCalendarCombo
		{
			get
			{
				return (UltraCalendarCombo)this.UltraControl;
			}
		}

		private CalendarComboEditorUIElement CalendarComboElement
		{
			get
			{
				// The editor element is created once and reused on every layout pass. This keeps
				// its state across repositioning.
				if ( calendarComboElement == null )
				{
					calendarComboElement = new CalendarComboEditorUIElement( this,
						this.UltraCalendarCombo.EmbeddableOwner, this.UltraCalendarCombo.Editor,
						null, true, false, true, false );
				}

				return calendarComboElement;
			}
		}

		/// <summary>
		/// Returns the style used to draw the border for the control element.
		/// </summary>
		/// <remarks>
		/// <para class="body">   
		/// The element's UIElementBorderStyle property can be overridden by derived classes to provide a 
		/// statically defined style that is always used when drawing the border, or a derived class can use 
		/// the BorderStyle property to set the style to be used based on some condition check within the derived 
		/// class.</para>
		/// </remarks>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.None;
			}
		}

		/// <summary>
		/// Resolves the appearance of the element using the control's appearance.
		/// </summary>
		/// <param name="appearance">The AppearanceData reference to be populated</param>
		/// <param name="requestedProps">Flags that indicate which properties need to be resolved</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.UltraCalendarCombo.ResolveAppearance( ref appearance, ref requestedProps );

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Positions the editor element inside the borders of the control element.
		/// </summary>
		protected override void PositionChildElements( )
		{
			// Clearing first and then adding the one cached editor element means the control
			// element only ever has that single child.
			this.ChildElements.Clear( );

			UIElement calendarElement = this.CalendarComboElement;
			calendarElement.Rect = this.RectInsideBorders;

			this.ChildElements.Add( calendarElement );
		}

		/// <summary>
		/// Specialized version of a KeyActionMappings collection that allows support for key to action mappings customization.
		/// </summary>
		protected override KeyActionMappingsBase KeyActionMappings
		{
			get
			{
				return this.UltraCalendarCombo.KeyActionMappings;
			}
		}

		/// <summary>
		/// Gets the current state of the control.
		/// </summary>
		/// <remarks>
		/// This is an integer value (based on bit flags) that is used during action execution or queueing.
		/// Derived controls need to provide their specific integer value for current control state.
		/// </remarks>
		protected override long CurrentState
		{
			get
			{
				// The combo's state flags are widened to the long value the base class expects.
				return (int)this.UltraCalendarCombo.CurrentState;
			}
		}

		/// <summary>
		/// Performs the action indicated by the specified action code.
		/// </summary>
		/// <remarks>
		/// Derived controls need to provide an implementation for PerformAction which enumerates
		/// the actions from the mappings enumerator and calls the appropriate methods on the actual
		/// control.
		/// </remarks>
		/// <param name="actionCode">An enumeration code for a specific action.</param>
		/// <param name="shift">Indicates whether the Shift Key is down.</param>
		/// <param name="control">Indicates whether the Control Key is down.</param>
		/// <returns>True if the action was performed. False otherwise.</returns>
		protected override bool PerformKeyAction( System.Enum actionCode, bool shift, bool control )
		{
			return this.UltraCalendarCombo.PerformAction( (CalendarComboAction)actionCode, shift, control );
		}

		/// <summary>
		/// Does not draw a back color; the editor element covers the area.
		/// </summary>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		/// <summary>
		/// <see cref="UIElement.OnPreMouseDown"/>.
		/// </summary>
		protected override bool OnPreMouseDown( ref MouseMessageInfo msgInfo )
		{
			Control unmappingControl = this.Control;
			// Focus is taken on mouse-down only for an enabled control that does not already
			// contain focus. If focusing fails, returning true stops the click from going further.
			if ( unmappingControl.Enabled && ! unmappingControl.ContainsFocus )
			{
				ScheduleUtilities.FocusIGControl( unmappingControl );
				if ( ! unmappingControl.ContainsFocus )
					return true;
			}
			
			return base.OnPreMouseDown( ref msgInfo );
		}

		#region UIRole

		/// <summary>
		/// Gets the <see cref="AppStyling.UIRole"/> of this element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get 
			{
				// The casts assume the control is an UltraCalendarCombo whose ComponentRole is an
				// UltraCalendarComboRole.
				UltraCalendarCombo combo = Control as UltraCalendarCombo;
				UltraCalendarComboRole role = combo.ComponentRole as UltraCalendarComboRole;
				return role.GetRole( CalendarComboApplicationStylingRole.CalendarComboControlArea );
			}
		}
		#endregion // UIRole

		#region RightToLeft

		/// <summary>
		/// Gets the right to left settings of the element. It checks against the RightToLeft property
		/// of the owning control.
		/// </summary>
		public override System.Windows.Forms.RightToLeft RightToLeft
		{
			get
			{
				return this.Control.RightToLeft;
			}
		}

		#endregion // RightToLeft
	}
}
