/*
 * Shows the calendar combo's text, taking the text from the owning control as an
 * IUIElementTextProvider. Its appearance comes from the enclosing combo editor when there is one.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// Text element of the calendar combo.
	/// </summary>
	public class EditUIElement : DependentTextUIElement
	{
		#region Private Members

		private UltraCalendarCombo combo = null;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// The cast throws InvalidCastException if the control does not implement
		/// IUIElementTextProvider.
		/// </summary>
		public EditUIElement( UIElement parent ) : base( parent, (IUIElementTextProvider)parent.ControlElement.UltraControl )
		{
			this.combo = this.Control as UltraCalendarCombo;
		}

		#endregion //Constructor

		#region PositionChildElements

		/// <summary>
		/// Left empty, so the text element never has children.
		/// </summary>
		protected override void PositionChildElements()
		{
		}

		#endregion //PositionChildElements

		#region InitAppearance

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			CalendarComboEditorUIElement editorElement = this.GetAncestor( typeof( CalendarComboEditorUIElement ) ) as CalendarComboEditorUIElement;

			if ( editorElement == null )
			{
				base.InitAppearance( ref appearance, ref requestedProps );
			}
			else
			{
				// The editor's owner resolves the Text area, passing the editor's hot-tracking
				// state. If there is no editor ancestor, or the owner reports nothing resolved,
				// the base appearance is used.
				bool resolved = editorElement.Owner.ResolveAppearance( editorElement.OwnerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.Text, editorElement.IsHotTracking );

				if ( !resolved )
					base.InitAppearance( ref appearance, ref requestedProps );
			}
		}

		#endregion //InitAppearance
	}
}
