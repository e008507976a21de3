using System;
using System.ComponentModel;
using System.Diagnostics;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region SelectedTimeSlotRange Class

	/// <summary>
	/// Used to retrieve information about time slots selected within a day view.
	/// </summary>
	public class SelectedTimeSlotRange : SubObjectBase
	{
		#region Private Members

		private DateTime startDateTime;
		private DateTime endDateTime;
		private UltraDayView dayView = null;
		private bool isReversed = false; // Reversed selection means (say in a day view calendar) clicking at a time 
										 // slot and drag the mouse upwards. In this case, the selected time slot range 
										 // is reversed meaning the start time is after the end time.

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Creates a new instance of the SelectedTimeSlotRange class.
		/// </summary>
		internal SelectedTimeSlotRange( UltraDayView dayView, DateTime startDateTime, DateTime endDateTime)
		{
			this.dayView = dayView;

			// A backwards drag is stored in forward order, and the end is stretched to the last
			// minute of the slot where the drag began. With a 30-minute interval, a drag starting
			// in the 5:00 slot ends at 5:29.
			if ( startDateTime > endDateTime ) 
			{
                this.startDateTime = endDateTime;
                DateTime dt = startDateTime.AddMinutes((double)((int) this.dayView.TimeSlotInterval - 1)); // adding one less than the time interval since we are 
                try                                                                                       // trying to calculate to the last minute of that time slot.
                {
                    this.endDateTime = dt;
                }
                catch
                {
                    this.endDateTime = startDateTime;
                }

				// Records that the user's first slot is now EndDateTime, so the AsSelectedByUser
				// members can undo the swap.
				isReversed = true;
			}
			else
			{
				this.startDateTime = startDateTime;
				this.endDateTime = endDateTime;
				this.isReversed = false;
			}
		} // end SelectedTimeSlotRange

		#endregion Constructor

		#region Public Properties

		/// <summary>
		/// this property sets or gets the StartDateTime of the SelectedTimeSlotRange
		/// (Read/Write). Note that the get method returns the normalized start time
		/// (in terms of range), which is different from the one the end user selects.
		/// In other words, the end user can select a range starting from, say, 5pm
		/// potentially ending at 1pm. However this property returns the time of 1pm
		/// as the value. There is another internal property that can get
		/// the real time selected by the user: StartDateTimeAsSelectedByUser.
		/// </summary>
		[LocalizedDescriptionAttribute("LD_SelectedTimeSlotRange_P_StartDateTime")]
		[LocalizedCategoryAttribute("LC_Data")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DateTime StartDateTime
		{
			get
			{
				return this.startDateTime;
			}
			set
			{
				// Only the new start is checked against MinDate; if it lands after the end, the
				// two are swapped and the range is marked reversed.
				if ( value != this.startDateTime )
				{
					if ( value < dayView.CalendarInfo.MinDate )
						throw new ArgumentException(SR.GetString("LDR_TimeSlotRange_StartDateTime_Error"));

					if ( this.endDateTime < value )
					{
						this.startDateTime = this.endDateTime;
						this.endDateTime = value;
						this.isReversed = true;
					}
					else
					{
						this.startDateTime = value;
						this.isReversed = false;
					}

					// The day view's child elements are marked dirty so the new selection is
					// redrawn.
					if ( this.dayView != null &&
						this.dayView.UIElement != null )
						((UIElement)this.dayView.UIElement).DirtyChildElements();
				}
			} 
		}

		/// <summary>
		/// this property sets or gets the EndDateTime of the SelectedTimeSlotRange
		/// (Read/Write). Note that the get method returns the normalized end time
		/// (in terms of range), which is different from the one the end user selects.
		/// In other words, the end user can select a range ending at, say, 1pm
		/// potentialy starting at 5pm. However this property returns the time of 5pm
		/// as the value. There is an internal property that can get the real time
		/// selected by the user: EndDateTimeAsSelectedByUser.
		/// </summary>
		[LocalizedDescriptionAttribute("LD_SelectedTimeSlotRange_P_EndDateTime")]
		[LocalizedCategoryAttribute("LC_Data")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DateTime EndDateTime
		{
			get
			{
				return this.endDateTime;
			}
			set
			{
				// Only the new end is checked against MaxDate; if it lands before the start, the
				// two are swapped and the range is marked reversed.
				if ( value != this.endDateTime )
				{
					if ( value > dayView.CalendarInfo.MaxDate )
						throw new ArgumentException(SR.GetString("LDR_TimeSlotRange_EndDateTime_Error"));

					if ( this.startDateTime > value )
					{
						this.endDateTime = this.startDateTime;
						this.startDateTime = value;
						this.isReversed = true;
					}
					else
					{
						this.endDateTime = value;
						this.isReversed = false;
					}

					if ( this.dayView != null &&
						this.dayView.UIElement != null )
						((UIElement)this.dayView.UIElement).DirtyChildElements();
				}
			} 
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Selects a range of time slots starting from the specified start date
		/// and time to the specified end date and time.
		/// </summary>
		/// <param name="startDateTime">The start date and time of the range.</param>
		/// <param name="endDateTime">The end date and time of the range.</param>
		/// <remarks>
		/// <p class="body">
		/// Calling <b>SetRange</b> will clear the selected days and set a new time slot selection range.   
		/// Note that the order of specifying date and time doesn't follow the rules described for <see cref="DateRange"/>.
		/// This is because the selected time slot range is not a DateRange. 
		/// </p>
		/// </remarks>
		public void SetRange(DateTime startDateTime, DateTime endDateTime)
		{
			DateTime startTime = startDateTime;
			DateTime endTime = endDateTime;

			// The bounds are ordered before they are checked against MinDate and MaxDate, so
			// either argument order is accepted.
			if ( startTime > endTime )
			{
				startTime = endDateTime;
				endTime = startDateTime;
			}

			if ( startTime < dayView.CalendarInfo.MinDate )
				throw new ArgumentException(SR.GetString("LDR_TimeSlotRange_SetRange_StartDateTime_Error"));

			if ( endTime > dayView.CalendarInfo.MaxDate )
				throw new ArgumentException(SR.GetString("LDR_TimeSlotRange_SetRange_EndDateTime_Error"));

			this.startDateTime = startTime;
			this.endDateTime = endTime;
			this.isReversed = startDateTime > endDateTime;

			//instead of calling dayView.SelectedVisibleDays.DeselectAll we want to
			//use the 'Clear'. The reason being that we don't want fire 'BeforeChange'
			//events followed by 'AfterChange' events. The SetRange is being called within the
			//context of an event being fired and since we don't encourage querying the enty-
			//point to the UltraDayView for performance reasons, we are making this tweak so that
			//these events don't get fired.
			this.dayView.SelectedVisibleDays.Clear();

			if ( this.dayView != null &&
				this.dayView.UIElement != null )
				((UIElement)this.dayView.UIElement).DirtyChildElements();
		}

		#endregion Public Methods

		#region Internal Properties

		internal DateTime StartDateTimeAsSelectedByUser
		{
			get
			{
				if ( this.IsReversed ) 
					return EndDateTime;
				return StartDateTime;
			}
		}

		/// <summary>
		/// Slot indexes come from the normalized times, so the start index is never after the end
		/// index.
		/// </summary>
		internal int StartDateTimeSlotIndex
		{
			get
			{
				return this.dayView.TimeSlots.GetTimeSlotFromTime(this.StartDateTime);
			}
		}

		/// <summary>
		/// For a reversed range this gives the slot where the drag began, which is the later one.
		/// </summary>
		internal int StartDateTimeSlotIndexAsSelectedByUser
		{
			get
			{
				if ( this.IsReversed )
					return dayView.TimeSlots.GetTimeSlotFromTime(this.EndDateTime);
				return dayView.TimeSlots.GetTimeSlotFromTime(this.StartDateTime);
			}
		}

		internal DateTime EndDateTimeAsSelectedByUser
		{
			get
			{
				if ( this.IsReversed ) 
					return StartDateTime;
				return EndDateTime;
			}
		}

		internal int EndDateTimeSlotIndex
		{
			get
			{
				return this.dayView.TimeSlots.GetTimeSlotFromTime(this.EndDateTime);
			}
		}

		internal int EndDateTimeSlotIndexAsSelectedByUser
		{
			get
			{
				if ( this.IsReversed )
					return dayView.TimeSlots.GetTimeSlotFromTime(this.StartDateTime);
				return dayView.TimeSlots.GetTimeSlotFromTime(this.EndDateTime);
			}
		}

		[LocalizedDescriptionAttribute("LD_SelectedTimeSlotRange_P_IsReversed")]
		[LocalizedCategoryAttribute("LC_Data")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		internal bool IsReversed 
		{ 
			get { return this.isReversed; } 
		}

		#region Resource Scrolling

		private object dateVal = null;
		internal void SetSelectionDate( object newVal )
		{
			// Any value other than null or a DateTime is ignored, leaving the stored date
			// unchanged.
			Debug.Assert( (newVal == null || newVal is DateTime), "SetSelectionDate called with an invalid argument - must be either null or a valid date." );

			if ( newVal == null || newVal is DateTime )
			{
				if ( newVal == null )
					this.dateVal = null;
				else
					this.dateVal = ((DateTime)newVal).Date;
			}
		}

		/// <summary>
		/// When a selection date is set, it stands for both the start and the end day in place of
		/// the range's own dates.
		/// </summary>
		internal DateTime SelectionDateStart
		{
			get { return (this.dateVal != null ? (DateTime)this.dateVal : this.StartDateTime.Date); }
		}

		internal DateTime SelectionDateEnd
		{
			get { return (this.dateVal != null ? (DateTime)this.dateVal : this.EndDateTime.Date); }
		}

		internal bool HasSelectionDate
		{
			get { return (this.dateVal != null); }
		}

		#endregion Resource Scrolling

		#region Timeline View

		/// <summary>
		/// Shifts the whole range and any stored selection date by the same number of days, so
		/// their relation is kept.
		/// </summary>
		internal void OffsetStartAndEndDates( double numberOfDaysToOffset )
		{
			this.startDateTime = this.startDateTime.AddDays( numberOfDaysToOffset );
			this.endDateTime = this.endDateTime.AddDays( numberOfDaysToOffset );

			if ( null != this.dateVal )
				this.dateVal = ((DateTime)this.dateVal).AddDays( numberOfDaysToOffset );
		}

		#endregion Timeline View

		internal SelectedTimeSlotRange Clone( )
		{
			// Passes the stored times in order, so the constructor stretches no end again, and
			// copies the reversed flag.
			SelectedTimeSlotRange	clone = new SelectedTimeSlotRange( this.dayView, this.StartDateTime, this.EndDateTime );
			clone.isReversed = this.isReversed;
			clone.SetSelectionDate( this.dateVal );
			return clone;
		}

		#endregion Internal Properties
	}

	#endregion SelectedTimeSlotRange Class
}
