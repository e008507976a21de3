using System;

using Infragistics.Win.UltraWinSchedule.WeekView;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// Element to display the bell icon over time for appointments with a reminder
	/// </summary>
	public class AppointmentReminderUIElement : UIElement
	{
        #region Member Variables

        private Appointment appointment = null;

        #endregion // Member Variables

        #region Constructor


        /// <summary>
        /// Constructor for AppointmentReminderUIElement class.
        /// </summary>
        /// <param name="parent">UIElement - parent</param>
        /// <param name="appointment">The appointment whose reminder is displayed.</param>
        public AppointmentReminderUIElement(UIElement parent, Appointment appointment)
            : base(parent)
        {
            this.appointment = appointment;
        }

        #endregion // Contructor

        #region Methods
        #region InitAppearance Method

        /// <summary>
        /// Resolves the final appearance for this UIElement.
        /// </summary>
        /// <param name="appearance">AppearanceData to which to make the call to MergeData()</param>
        /// <param name="requestedProps">Flags indicating which properties need to be resolved</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
			UltraMonthViewSingleBase view = (UltraMonthViewSingleBase)this.Control;

			// resolve the appearance for the activity.
			//
			view.ResolveAppointmentAppearance(this.appointment, ref appearance, ref requestedProps);

			// always set to the MS Outlook font name
			//
			appearance.FontData.Name = "MS Outlook";

			// TextVAlign is taken out of the requested flags, so this element leaves it
			// unresolved.
			requestedProps = requestedProps & ~AppearancePropFlags.TextVAlign;
		}
        #endregion //InitAppearance Method
		#region BorderStyle
		/// <summary>
		/// Gets a requested borderstyle for the object.
		/// </summary>
		/// <remarks>
		/// <para class="body">When <c>BorderStyling</c> is set to <c>Default</c> for the filling <b>and the ControlElement</b>, this property is consulted to used as a default.
		/// If the object does not border it will not state a preferred style. Individual objects may override this method to provide a default border style. 
		/// Elements that do not have a default border (ie. MarginContainers), should set the value to <see cref="Infragistics.Win.UIElementBorderStyle.Default"/>.</para>
		/// </remarks>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// always no border.  Appointments with reminders don't need it.
				//
				return UIElementBorderStyle.None;
			}
		}
		#endregion //BorderStyle
		#region ClipChildren
		/// <summary>
		/// Specifies whether child elements should be clipped to the boundaries of the element.
		/// </summary>
		protected override bool ClipChildren
		{
			// The text child is sized to the whole element, so clipping keeps a large glyph inside
			// these bounds.
			get { return true; }
		}
		#endregion //ClipChildren
		#region PositionChildElements
		/// <summary>
		/// This is called by the Positionchildelements method to give subclasses a chance to do addtional initialization.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Children are rebuilt from scratch on every layout, and one new text element replaces
			// the previous one.
			if (this.childElementsCollection != null)
				this.childElementsCollection = null;

            // with the large rect, just us an A.  It is large enough to fit all bell designs for
			// each font .....
			TextUIElement textElement = new TextUIElement(this, "A");
			// The child fills the whole element, so the bell is drawn over the full area.
			textElement.Rect = this.Rect;
			this.ChildElements.Add(textElement);
		}
		#endregion //PositionChildElements
		#endregion // Methods
	}
}
