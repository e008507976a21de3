using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// Element to house the time slot descriptor area elements.
	/// </summary>
    public class TimeSlotDescriptorAreaContainerUIElement : UIElement
    {
		#region Constructor

		/// <summary>
		/// Initializes an instance of a TimeSlotDescriptorAreaContainerUIElement 
		/// </summary>
		/// <param name="parent">The parent element</param>
		public TimeSlotDescriptorAreaContainerUIElement( UIElement parent ) : base( parent ) { }

		#endregion Constructor

		#region Base Class Overrides

		#region InitAppearance

		/// <summary>
		/// Initializes an appearance based on the element related to this object instance.
		/// </summary>
		/// <param name="appearance">The appearance object that will be initialized.</param>
		/// <param name="requestedProps">The properties being resolved by this call.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.DayView.ResolveTimeSlotDescriptorAppearance( ref appearance, ref requestedProps );
		} 

		#endregion //InitAppearance

            #region PositionChildElements

        /// <summary>
        /// Called by an element and allows it to determine
        /// and position its child elements.
        /// </summary>
        protected override void PositionChildElements()
        {
            UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;			

			UltraDayView dayView = this.DayView;

			int timeSlotDescriptorAreaWidth = dayView.Metrics.TimeSlotDescriptorAreaMetrics.Width;

			Rectangle containerRect = this.RectInsideBorders;
			Rectangle currentRect = containerRect;

			int x = 0;

			if (dayView.AdditionalTimeZoneVisible)
			{
				// The second zone is taken first from the old elements, so the reused instance is
				// set again by Initialize rather than kept for its old role.
				TimeSlotDescriptorAreaUIElement additionalTimeZoneElement = (TimeSlotDescriptorAreaUIElement)UIElement.ExtractExistingElement( oldElements, typeof(TimeSlotDescriptorAreaUIElement), true);

				if ( additionalTimeZoneElement == null ) 
					additionalTimeZoneElement = new TimeSlotDescriptorAreaUIElement( this, false );
				else
					additionalTimeZoneElement.Initialize ( false );

				// Both areas use the same width from the metrics; the second zone sits on the left
				// and the main zone to its right.
				currentRect.Width = timeSlotDescriptorAreaWidth;
								
				additionalTimeZoneElement.Rect = currentRect;

				this.ChildElements.Add( additionalTimeZoneElement );

				x = timeSlotDescriptorAreaWidth;
			}
			
			TimeSlotDescriptorAreaUIElement localTimeZoneElement = (TimeSlotDescriptorAreaUIElement)UIElement.ExtractExistingElement( oldElements, typeof(TimeSlotDescriptorAreaUIElement), true);

			if ( localTimeZoneElement == null ) 
				localTimeZoneElement = new TimeSlotDescriptorAreaUIElement( this, true );
			else
				localTimeZoneElement.Initialize ( true );

			// x is in client coordinates from 0, not from the container's left edge, so the layout
			// assumes the container starts at the left.
			currentRect.X = x;
			currentRect.Width = timeSlotDescriptorAreaWidth;

			localTimeZoneElement.Rect = currentRect;

			this.ChildElements.Add( localTimeZoneElement );
        }
            #endregion PositionChildElements

		#endregion Base Class Overrides

		#region Methods

		/// <summary>
		/// Convenience method to get access to the associated DayView.
		/// </summary>
		internal UltraDayView DayView
		{
			get { return (UltraDayView)this.Control; }
		}

		#endregion Methods
    }
}
