using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// Element to house the time slot descriptor elements.
	/// </summary>
    public class TimeSlotDescriptorAreaUIElement : UIElement
    {
        #region Member Variables

        /// <summary>
        /// A new area is the main time zone unless the two-argument constructor or Initialize says
        /// otherwise.
        /// </summary>
        private bool isMainTimeSlotDescriptorAreaElement = true;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Initializes an instance of a TimeSlotDescriptorAreaUIElement 
        /// </summary>
        /// <param name="parent">The parent element</param>
        public TimeSlotDescriptorAreaUIElement( UIElement parent ) : base( parent ) { }

		/// <summary>
		/// Initializes an instance of a TimeSlotDescriptorAreaUIElement 
		/// </summary>
		/// <param name="parent">The parent element</param>
		/// <param name="isMainTimeSlotDescriptorAreaElement">Flag that defines whether the area is about the primary time zone</param>
		public TimeSlotDescriptorAreaUIElement( UIElement parent, bool isMainTimeSlotDescriptorAreaElement ) : base( parent )
		{            
			this.Initialize( isMainTimeSlotDescriptorAreaElement );
		}

        #endregion Constructor

        #region Base Class Overrides

            #region DrawBackColor

				/// <summary>
				/// Overridden. This element does not draw a background image.
				/// </summary>
				/// <param name="drawParams"></param>
				protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
				{
					//  This UIElement fills the remaining area and does not need to draw its background
				}

        /// <summary>
        /// Overridden. This element does not draw a back color.
        /// </summary>
        /// <param name="drawParams"></param>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
        }
            #endregion DrawBackColor


		/// <summary>
		/// Overridden. Returns the value of the <see cref="UIElement.ClipChildren"/> property.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Overridded to return true since we want to make sure our child elements don't draw outside 
		/// this element's region.
		/// </p>
		/// </remarks>
		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}


		#region BorderSides

		/// <summary>
		/// Returns the border sides for the element.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// Only the main area draws a left border, and only when the second zone is shown,
				// so the two columns are split by a line.
				return this.DayView.AdditionalTimeZoneVisible && this.IsMainTimeSlotDescriptorAreaElement ? Border3DSide.Left : default(Border3DSide);
			}
		} 

		#endregion // BorderSides

		#region BorderStyle
		/// <summary>
		/// Returns the border style for the element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return this.DayView.AdditionalTimeZoneVisible && this.IsMainTimeSlotDescriptorAreaElement ? UIElementBorderStyle.Solid : UIElementBorderStyle.None;
			}
		}
		#endregion BorderStyle

            #region PositionChildElements

        /// <summary>
        /// Called by an element and allows it to determine
        /// and position its child elements.
        /// </summary>
        protected override void PositionChildElements()
        {
            UltraDayView       dayView     = this.DayView;
            DayViewMetrics     metrics     = dayView.Metrics;
            bool viewStyle2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;

            UIElementsCollection oldElements = this.ChildElements;
            this.childElementsCollection = null;

            // With no visible descriptors the area is left with no children.
            int count = dayView.TotalVisibleTimeSlotDescriptors;

            if (count < 1)
                return;

            Rectangle rect = this.RectInsideBorders;
            Rectangle currentRect   = rect;

			bool isMainTimeSlotDescriptorAreaElement = this.IsMainTimeSlotDescriptorAreaElement;
            // The second zone asks for its own first-hour slot count, which can differ when the
            // zones are offset by a part of an hour.
            int totalTimeSlotsInFirstHour = dayView.GetTimeSlotsInFirstHour(!isMainTimeSlotDescriptorAreaElement);
			int timeSlotsPerDescriptor = dayView.TimeSlotsPerDescriptor;
			int firstVisibleTimeSlotIndex = dayView.FirstVisibleTimeSlotIndex; 
			int visTimeSlotIndex = firstVisibleTimeSlotIndex;

			int timeSlotDescriptorHeight = dayView.TimeSlotDescriptorHeight;
			int timeSlotHeight = metrics.TimeSlotHeight;

			TimeSlotsCollection timeSlots = isMainTimeSlotDescriptorAreaElement ? dayView.TimeSlots : dayView.TimeSlotsAdditionalTimeZone;
			TimeSlot firstTimeSlot = dayView.TimeSlots[0];

			bool hasFoundFirstCompletelyVisibleDescriptor = false;
            
			// check if we'll be drawing the additional time zone's first hour in which case we
			// need to increment the descriptor count
			if (!isMainTimeSlotDescriptorAreaElement && count < dayView.TotalTimeSlots)
				count++;
			
            // add one for each row
            for (int i = 0; i < count; i++ )
            {
                // is it the first row?
                //
                bool isFirstDescriptor = i == 0;
                bool isLastDescriptor = i == (count-1);

				// Only the first row can be a partial hour, and only while scrolled into the slots
				// of the first hour.
				bool isPartialHour = isFirstDescriptor && firstVisibleTimeSlotIndex < totalTimeSlotsInFirstHour;
				bool isPartialHourInLocalTimeZone = isFirstDescriptor && firstVisibleTimeSlotIndex < totalTimeSlotsInFirstHour && timeSlots[0].StartTime.Minute != 0;

				// The index wraps around the slot collection in both directions, so the second
				// zone can map past either end.
				if (visTimeSlotIndex < 0)
					visTimeSlotIndex = timeSlots.Count + visTimeSlotIndex;
				else if (visTimeSlotIndex >= timeSlots.Count)
					visTimeSlotIndex -= timeSlots.Count;

				int offset = dayView.GetTimeSlotPositionInDescriptor ( visTimeSlotIndex, !isMainTimeSlotDescriptorAreaElement );
				// Offset is how many slots of this descriptor are above the visible area;
				// subtracting it gives the descriptor's first slot.
				int actualTimeSlotIndex = offset == 0 ? visTimeSlotIndex : visTimeSlotIndex - offset;

				if (actualTimeSlotIndex < 0)
					actualTimeSlotIndex = Math.Max(0, timeSlots.Count + actualTimeSlotIndex);
				
				int firstVisibleTimeSlot = visTimeSlotIndex;

                // get an appointment descriptor element
                // 
                TimeSlotDescriptorUIElement descriptorElement = UIElement.ExtractExistingElement( oldElements, 
                    typeof(TimeSlotDescriptorUIElement), true) as TimeSlotDescriptorUIElement;

                if (null == descriptorElement)
                    descriptorElement = new TimeSlotDescriptorUIElement(this);


				descriptorElement.FirstTimeSlotIndex = actualTimeSlotIndex;
				descriptorElement.FirstVisibleTimeSlotIndex = firstVisibleTimeSlot;
				descriptorElement.IsFirstDescriptor = isFirstDescriptor;
				descriptorElement.IsLastDescriptor  = isLastDescriptor;
				descriptorElement.IsFirstCompletelyVisibleDescriptor = false;

				if (!hasFoundFirstCompletelyVisibleDescriptor)
				{
					if (isFirstDescriptor)
					{
						// A first row cut off at the top, or a first hour not starting on the
						// hour, is not complete; then the next row is taken.
						if (offset > 0 || isPartialHourInLocalTimeZone)
							descriptorElement.IsFirstCompletelyVisibleDescriptor = false;
						else
							descriptorElement.IsFirstCompletelyVisibleDescriptor = true;
					}
					else
						descriptorElement.IsFirstCompletelyVisibleDescriptor = true;

					hasFoundFirstCompletelyVisibleDescriptor = descriptorElement.IsFirstCompletelyVisibleDescriptor;
				}

				// determine the intervals (time slots) that this descriptor represents
				if (isPartialHour)
					currentRect.Height = totalTimeSlotsInFirstHour * timeSlotHeight;
				else
					currentRect.Height = timeSlotDescriptorHeight;

				if ( isFirstDescriptor && offset > 0 )
					currentRect.Y -= timeSlotHeight * offset;

				descriptorElement.TimeSlotCount = isPartialHour ? totalTimeSlotsInFirstHour : dayView.TimeSlotsPerDescriptor;

                descriptorElement.Rect          = currentRect;
                                        
                this.ChildElements.Add(descriptorElement);

				int timeSlotCount = isPartialHour ? totalTimeSlotsInFirstHour : timeSlotsPerDescriptor;
				// Hidden slots are subtracted so the next row starts at the first slot after this
				// one; e.g. 4 per descriptor with 1 hidden moves on by 3.
				timeSlotCount -= offset;

				visTimeSlotIndex += timeSlotCount;

                // jump to the next
                //
				currentRect.Y = currentRect.Bottom;
            }

			// add the scroll indicators
			//
			if (isMainTimeSlotDescriptorAreaElement)
			{ 
				// The more-items arrows belong only to the main area and are not drawn in the
				// Office 2007 style.
				if (!viewStyle2007)
				{ 
					if ( dayView.ShowMoreItemsUpIndicator )
					{
						MoreItemsIndicatorUIElement moreElement = this.GetMoreItemsIndicatorElement(oldElements, true);
			
						// calculate rect
						//
						currentRect = rect;
						// Both arrows sit at the right edge at their image size; the up arrow at
						// the top and the down arrow at the bottom.
						currentRect.X = currentRect.Right - moreElement.Image.Width;
						currentRect.Width = moreElement.Image.Width;
						currentRect.Height = moreElement.Image.Height;

						moreElement.Rect = currentRect;

						this.ChildElements.Add( moreElement );
					}

					if ( dayView.ShowMoreItemsDownIndicator )
					{
						MoreItemsIndicatorUIElement moreElement = this.GetMoreItemsIndicatorElement(oldElements, false);
					
						// calculate rect
						//
						currentRect = rect;
						currentRect.X = currentRect.Right - moreElement.Image.Width;
						currentRect.Y = currentRect.Bottom - moreElement.Image.Height;
						currentRect.Width = moreElement.Image.Width;
						currentRect.Height = moreElement.Image.Height;

						moreElement.Rect = currentRect;

						this.ChildElements.Add( moreElement );
					}
				}

				// Only the first descriptor that wants the current-time marker gets one, so at
				// most one is added.
				foreach (UIElement childElement in this.ChildElements)
				{
					if (childElement is TimeSlotDescriptorUIElement)
					{
						TimeSlotDescriptorUIElement tdElement = childElement as TimeSlotDescriptorUIElement;
						
						if (tdElement.ShouldDrawCurrentTimeIndicator)
						{
							CurrentTimeIndicatorUIElement ctiElement = UIElement.ExtractExistingElement( oldElements, 
								typeof(CurrentTimeIndicatorUIElement), true) as CurrentTimeIndicatorUIElement;

							if (null == ctiElement)
								ctiElement = new CurrentTimeIndicatorUIElement(this);

							ctiElement.Rect = tdElement.CurrentTimeIndicatorRect;

							// make sure its first in the collection order so it gets drawn behind 
							// any appointments in the timeslot
							this.ChildElements.Insert( 0, ctiElement );

							break;
						}
					}
				}
			}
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

		internal bool IsMainTimeSlotDescriptorAreaElement
		{
			get { return this.isMainTimeSlotDescriptorAreaElement; }
		}

        internal void Initialize( bool isMainTimeSlotDescriptorAreaElement )
        {
		    this.isMainTimeSlotDescriptorAreaElement = isMainTimeSlotDescriptorAreaElement;
        }

        /// <summary>
        /// Gets an appropriate more items indicator element
        /// </summary>
        /// <param name="oldElements">The collection of old elements from which we might reuse the element instance</param>
        /// <param name="up">Is this the up indicator</param>
		private MoreItemsIndicatorUIElement GetMoreItemsIndicatorElement(UIElementsCollection oldElements, bool up)
		{
			// The first old indicator found is reused for either direction, and Initialize sets
			// the direction on it.
			MoreItemsIndicatorUIElement element = UIElement.ExtractExistingElement( oldElements, typeof(MoreItemsIndicatorUIElement), true) as MoreItemsIndicatorUIElement;

			if (element == null)
				element = new MoreItemsIndicatorUIElement(this, up);
			else
				element.Initialize ( up );
	
			return element;
		}
		#endregion Methods
 	}
}
