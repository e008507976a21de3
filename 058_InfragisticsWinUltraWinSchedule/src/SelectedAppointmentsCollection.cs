using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A collection containing objects of type <see cref="Infragistics.Win.UltraWinSchedule.Appointment"></see>. This collection identifies the <see cref="Infragistics.Win.UltraWinSchedule.Appointment"></see> objects that are selected.
	/// </summary>
	/// <seealso cref="UltraCalendarInfo.SelectedAppointments"/>
	public class SelectedAppointmentsCollection : SelectedActivitiesCollectionBase
	{
		#region Constructors

		internal SelectedAppointmentsCollection(UltraCalendarInfo owningCalendarInfo)
			: this(owningCalendarInfo, false)
		{ }

		internal SelectedAppointmentsCollection(UltraCalendarInfo owningCalendarInfo, bool isClone)
			: base(owningCalendarInfo, isClone)
		{ }

		#endregion

		#region Protected

		/// <summary>
		/// Event that is fired when a sub object changes its property.
		/// </summary>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
		{
			// Only appointment changes matter here; hiding an appointment drops it from the
			// selection because hidden appointments cannot be selected.
			if (propChangeInfo.Source is Appointment)
			{
				if (propChangeInfo.PropId is PropertyIds && ((PropertyIds)propChangeInfo.PropId) == PropertyIds.Visible)
				{
					Appointment appointment = propChangeInfo.Source as Appointment;
					if (appointment != null && !appointment.Visible) 
						this.internalRemoveHelper(appointment);
				}
				else
				if (propChangeInfo.PropId is PropertyIds && ((PropertyIds)propChangeInfo.PropId) == PropertyIds.StartDateTime)
				{
					Appointment appointment = propChangeInfo.Source as Appointment;
					if (appointment != null)
					{
						SubObjectBase temp;
						if (this.Contains(appointment, out temp))
							this.DirtySort(); 
					}
				}
			}
		}

		internal override bool CanItemBeSelected(SubObjectBase activity)
		{
			Appointment appointment = activity as Appointment;

			// Null, hidden or disposed appointments are refused, so adding them is skipped
			// silently.
			return (appointment != null && appointment.Visible && !appointment.Disposed);
		}

		#endregion

		#region Overridden events

		internal override void VerifyBeforeSelectedEventNotInProgress()
		{
			// Changing the selection from inside a BeforeSelectedAppointmentsChange handler is
			// rejected, since that handler is being shown the proposed selection.
			if (this.owningCalendarInfo.EventManager.InProgress(CalendarInfoEventIds.BeforeSelectedAppointmentsChange))
				throw new NotSupportedException(SR.GetString("LE_NotSupportedException_21"));
		}

		internal override bool FireBeforeSelectedEvent(SelectedActivitiesCollectionBase clone)
		{
			// Fire the event
			BeforeSelectedAppointmentsEventArgs eventArguments =
							new BeforeSelectedAppointmentsEventArgs(clone as SelectedAppointmentsCollection);
			
			this.owningCalendarInfo.FireBeforeSelectedAppointmentsChange(eventArguments);

			// The change goes ahead only if no listener set Cancel.
			return !eventArguments.Cancel;
		}

		internal override void FireAfterSelectedEvent()
		{
			this.owningCalendarInfo.FireAfterSelectedAppointmentsChange(new EventArgs());
		}

		internal override PropertyIds NotificationPropertyId
		{
			get { return PropertyIds.Appointment; }
		}

		internal override IComparer SortComparer
		{
			get { return new SortComparerImplementation(); }
		}

		internal override SelectedActivitiesCollectionBase Clone(bool clearExisting)
		{
			// The clone is built with the clone flag, so it attaches no handlers to the
			// appointments it holds.
			SelectedAppointmentsCollection clone = new SelectedAppointmentsCollection(this.owningCalendarInfo, true);

			if (!clearExisting)
			{
				for (int i = 0; i < base.Count; ++i)
				{
					clone.internalAddHelper((SubObjectBase)this[i], false);
				}
			}

			return clone;
		}

		internal override void ClearOtherCollections()
		{
			if (this.owningCalendarInfo == null)
				return;

			SelectedHolidaysCollection selectedHolidays = this.owningCalendarInfo.SelectedHolidays;
			SelectedNotesCollection selectedNotes = this.owningCalendarInfo.SelectedNotes;

			if (selectedHolidays.Count > 0)
				selectedHolidays.Clear();

			if (selectedNotes.Count > 0)
				selectedNotes.Clear();
		}

		/// <summary>
		/// Occurrences of a recurring series are matched with IsSameAppointment instead of by
		/// reference, so another instance of the same occurrence counts as already selected.
		/// </summary>
		internal override bool Contains(SubObjectBase activity, out SubObjectBase collectionMember)
		{
			collectionMember = null;

			Appointment appointment = activity as Appointment;
			if (appointment != null)
			{
				Appointment recurringRoot = appointment.RecurringAppointmentRoot;
				if (recurringRoot != null)
				{
					for (int i = 0, count = base.Count; i < count; i++)
					{
						Appointment selectedAppointment = this[i];
						if (selectedAppointment.IsSameAppointment(appointment))
						{
							collectionMember = selectedAppointment;
							return true;
						}
					}
				}
			}

			return base.Contains(activity, out collectionMember);
		}
			
		#endregion

		#region Properties

		/// <summary>
		/// Gets an <see cref="Infragistics.Win.UltraWinSchedule.Appointment" /> located at a given index in the
			/// SelectedActivitiesCollection.
		/// </summary>
		/// <param name="index">The index of the <see cref="Infragistics.Win.UltraWinSchedule.Appointment" /> to return.</param>
		/// <returns>An <see cref="Infragistics.Win.UltraWinSchedule.Appointment" /> value at the specified index.</returns>
		/// <remarks>
		/// For properties of this type, get accessors return interface references and set accessors assume references of that same type.
		/// </remarks>
		public Appointment this[int index]
		{
			get 
			{ 
				// Re-sorts here if the order was marked stale, so indexed reads always see start
				// time order.
				this.VerifySortOrder();
				return base.GetItem(index) as Appointment; 
			}
		}

		#endregion

		#region Internal Properties

		internal Appointment[] SelectedAppointmentsArray
		{
			get
			{
				Appointment[] appointments = new Appointment[base.Count];
				for (int i = 0; i < base.Count; i++)
				{
					// Each entry is a clone, so callers changing the returned array do not touch
					// the selected appointments.
					appointments[i] = this[i].Clone(true, true);
				}
				return appointments;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns a <see cref="Boolean"/> value indicating whether the specified appointment is in the collection.
		/// </summary>
		/// <param name="appointment">The appointment to find in the collection.</param>
		/// <returns><b>True</b> if the appointment is found in the collection, otherwise <b>false</b>.</returns>
		public bool Exists(Appointment appointment)
		{
			SubObjectBase collectionMember = null;
			return this.Contains(appointment, out collectionMember);
		}

		/// <summary>
		/// Adds the specified appointment to the collection.
		/// </summary>
		/// <param name="appointment">The appointment to add.</param>
		public void Add(Appointment appointment)
		{
			this.Add(new Appointment[] { appointment });
		}

		/// <summary>
		/// Adds the specified appointments to the collection.
		/// </summary>
		/// <param name="appointments">An array of appointments to add to the collection.</param>
		public void Add(Appointment[] appointments)
		{
			this.ContentsChangedHelper(ContentsChangeType.Add, appointments, false);
		}

		/// <summary>
		/// Removes the specified appointment from the collection.
		/// </summary>
		/// <param name="appointment">The appointment to remove.</param>
		public void Remove(Appointment appointment)
		{
			// Remove rejects null up front, while Add lets null entries through to be skipped.
			if (appointment == null)
				throw new ArgumentNullException();

			this.ContentsChangedHelper(ContentsChangeType.Remove, new SubObjectBase[] { appointment }, false);
		}

		/// <summary>
		/// Removes the appointment at the specified index from the collection.
		/// </summary>
		/// <param name="index">The index of the appointment to remove.</param>
		public void RemoveAt(int index)
		{
			// The index is taken from the sorted order, because the indexer sorts before reading.
			this.Remove(this[index]);
		}

		/// <summary>
		/// Clears the collection.
		/// </summary>
		public void Clear()
		{
			// Clear goes through the same cancellable path, and does nothing when the collection
			// is already empty.
			this.ContentsChangedHelper(ContentsChangeType.Clear, null, true);
		}

		/// <summary>
		/// Returns an enumerator that can iterate through the various <see cref="Appointment"/> instances in the collection.
		/// </summary>
		new public AppointmentEnumerator GetEnumerator()
		{
			return new AppointmentEnumerator(this);
		}

		/// <summary>
		/// Copies the elements of the collection into an array, starting at the specified index of the target array.
		/// </summary>
		public void CopyTo(Appointment[] array, int index)
		{
			base.CopyTo(array, index);
		}

		#endregion Methods

		#region Nested Data Structures

		// This comparer is used to sort the collection by the StartDateTime property of the appointments
		internal class SortComparerImplementation : IComparer
		{
			#region IComparer Members

			int IComparer.Compare(object x, object y)
			{
				Appointment appX = x as Appointment;
				Appointment appY = y as Appointment;

				// Classify both cases where one or both of the appointments are null
				if (appX == null && appY == null)
					return 0;

				// Nulls sort before any appointment; equal start times compare as 0, so their
				// relative order after sorting is not fixed.
				if (appX != null && appY == null)
					return 1;

				if (appX == null && appY != null)
					return -1;

				// If neither are null then they are both Appointments and we can
				// compare the start date times
				DateTime dtX = appX.StartDateTime;
				DateTime dtY = appY.StartDateTime;

				return dtX < dtY ? -1 : dtX > dtY ? 1 : 0;
			}

			#endregion
		}

        #endregion // Nested Data Structures

    }
}
