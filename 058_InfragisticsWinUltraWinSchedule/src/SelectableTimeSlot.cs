using System;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Represents a time slot that can be selected by a user. This class provides a reference between the start and end date and time 
	/// of the time slot and the display areas that are associated with it.
	/// </summary>
	/// <remarks>
	/// <para class="body">Time slots have internal AppointmentDisplayAreas and UnscrollableAppointmentDisplayAreas lists associated 
	/// with them. These lists contain AppointmentDisplayArea instances that have been calculated for that time slot. The 
	/// AppointmentDisplayArea instances track the activities that should be shown in that particular time slot.</para>
	/// </remarks>
	public class SelectableTimeSlot : ISelectableItem
	{
		private UltraDayView dayView;
		private DateTime startDateTime;
		private DateTime endDateTime;
		private Owner owner;
		private SelectableTimeSlotType type = SelectableTimeSlotType.TimeSlotSelection;
		private int overallPosition = 0;
		private VisibleDay visibleDay = null;

		internal SelectableTimeSlot(UltraDayView dayView, DateTime startDateTime, DateTime endDateTime, SelectableTimeSlotType type, int overallPosition, Owner owner, VisibleDay visibleDay)
		{
			this.dayView = dayView;
			this.startDateTime = startDateTime;
			this.endDateTime = endDateTime;
			this.type = type;
			this.overallPosition = overallPosition;
			this.owner = owner;
			this.visibleDay = visibleDay;
		}


		/// <summary>
		/// Returns a value that indicates whether the specified SelectableTimeSlot and the current SelectableTimeSlots are equal.
		/// </summary>
		/// <param name="obj">The object to compare to the current instance.</param>
		/// <returns><b>True</b> if the two objects are equal; otherwise <b>false</b>.</returns>
		public override bool Equals(object obj)
		{
			// Equals reduces to the == operator below, so two slots are equal when they share an
			// owner and the same start and end, not when they are the same instance.
			if (obj.GetType() == typeof(SelectableTimeSlot))
				return (SelectableTimeSlot)obj == this;

			return false;
		}

		/// <summary>
		/// Returns a value that indicates whether the specified SelectableTimeSlot and the current SelectableTimeSlots are equal.
		/// </summary>
		/// <param name="a">The current SelectableTimeSlot instance.</param>
		/// <param name="b">The object to compare to.</param>
		/// <returns><b>True</b> if the two objects are equal; otherwise <b>false</b>.</returns>
		public static bool operator ==(SelectableTimeSlot a, object b) 
		{
			// A null right side is equal only when the left side is also null; the cast to object
			// avoids recursing into this operator.
			if (b == null)
				return (object)a == null;

			if (b.GetType() != typeof(SelectableTimeSlot))
				return false;

			// Slots with identical times but different owners are never equal, so the same hour
			// shown for two owners stays distinct.
			if (a.owner != ((SelectableTimeSlot)b).owner)
				return false;

			return a.StartDateTime == ((SelectableTimeSlot)b).StartDateTime && a.EndDateTime == ((SelectableTimeSlot)b).EndDateTime;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			// Hash code is built from the start and end, which equal slots always share, so it
			// agrees with the value based equality.
			return this.startDateTime.GetHashCode() ^ (this.endDateTime.GetHashCode() * 31);
		}

		/// <summary>
		/// Returns a value that indicates whether the specified SelectableTimeSlot and the current SelectableTimeSlots are different.
		/// </summary>
		/// <param name="a">The current SelectableTimeSlot instance.</param>
		/// <param name="b">The object to compare to.</param>
		/// <returns><b>False</b> if the two objects are equal; otherwise <b>true</b>.</returns>
		public static bool operator !=(SelectableTimeSlot a, object b) 
		{
			// Mirrors the == operator so that != is always its exact negation, including the null
			// and foreign type cases.
			if (b == null)
				return (object)a != null;

			if (b.GetType() != typeof(SelectableTimeSlot))
				return true;

			if (a.owner != ((SelectableTimeSlot)b).owner)
				return true;

			return a.StartDateTime != ((SelectableTimeSlot)b).StartDateTime || a.EndDateTime != ((SelectableTimeSlot)b).EndDateTime;
		}
		#region ISelectableItem Members

		bool ISelectableItem.IsSelectable
		{
			get { return true; }
		}

		bool ISelectableItem.IsTabStop
		{
			get { return true; }
		}

		bool ISelectableItem.IsDraggable
		{
			get { return false; }
		}

		bool ISelectableItem.IsSelected
		{
			get 
			{ 
				// Selection is judged by whether the slot start falls in the view's selected range
				// for this owner; no selected flag is stored on the slot itself.
				return this.dayView.IsDateTimeInSelectedTimeSlotRange(this.StartDateTime, this.owner);
			}
		}

		#endregion

		#region Internal/Private Properties
		internal DateTime StartDateTime
		{ 
			get { return this.startDateTime; } 
		}

		internal DateTime EndDateTime 
		{ 
			get { return this.endDateTime; } 
		}

		internal SelectableTimeSlotType Type {
			get { return this.type; }
			set { this.type = value; }
		}

		internal int OverallPosition
		{
			get { return this.overallPosition; }
		}

		internal Owner Owner
		{
			get { return this.owner; }
		}

		internal VisibleDay VisibleDay
		{
			get { return this.visibleDay; }
		}

		/// <summary>
		/// Both ends move by the same amount, so the slot length is kept; for example an offset of
		/// 7 moves a 9:00 to 9:30 slot to the same times a week later.
		/// </summary>
		internal void OffsetTimeSlot(double numberOfDaysToOffset)
		{
			this.startDateTime = this.startDateTime.AddDays(numberOfDaysToOffset);
			this.endDateTime = this.endDateTime.AddDays(numberOfDaysToOffset);
		}

		/// <summary>
		/// A null element never matches; otherwise a match needs the same start, end and owner,
		/// which is the same key the equality operators use.
		/// </summary>
		internal bool IsAssociatedWith(TimeSlotUIElement timeSlotElement)
		{
			if (timeSlotElement == null)
				return false;

			return (timeSlotElement.StartDateTime == this.StartDateTime
					&& timeSlotElement.EndDateTime == this.EndDateTime
					&& timeSlotElement.Owner == this.Owner);
		}

		#endregion
	}
}
