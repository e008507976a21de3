using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A collection of appointments.
	/// </summary>
	
	[Serializable()]
	public class AppointmentsCollection : SubObjectsCollectionBase, ISerializable, IComparer, IDeserializationCallback
	{
		/// <summary>
		/// Notify id for a change in an appointment's variance collection. OnSubObjectPropChanged
		/// compares against it to dirty the bound AllProperties member.
		/// </summary>
		private const int VarianceCollectionNotifyId = 0x1000000;

		private UltraCalendarInfo owningCalendarInfo = null;
		/// <summary>
		/// Overwritten by the capacity constructor, and raised by the serialized "Count" entry when
		/// that is larger.
		/// </summary>
		private int initialCapacity = 200; // default
		/// <summary>
		/// Bumped on every structural or cache change. Sort compares it with sortVersion to decide
		/// whether a re-sort is due.
		/// </summary>
		private int collectionVersion = 1;
		/// <summary>
		/// Starts at -1 so it can never equal collectionVersion (which starts at 1), so the first
		/// Sort always runs.
		/// </summary>
		private int sortVersion = -1;
		/// <summary>
		/// Recurring roots, multi-day appointments and the main list are sorted with the same
		/// comparer. UpdateOptimizationCaches keeps an appointment in at most one of the two cache
		/// lists.
		/// </summary>
		private ArrayList recurringAppointmentRoots = null;
		private ArrayList multiDayAppointments = null;
		/// <summary>
		/// Variances whose recurring root has not been added yet. They are bound to the root once
		/// it arrives in AddAppointmentHelper.
		/// </summary>
		private ArrayList pendingVariances = null;
		/// <summary>
		/// Holds appointments read by the deserialization constructor until OnDeserialization adds
		/// them. Items are not added in the constructor itself.
		/// </summary>
		private ArrayList deserializedItems = null;

		/// <summary>
		/// Source of each appointment's OriginalIndex, the final tie-breaker in Compare. It starts
		/// at int.MinValue so the full int range is available before it saturates.
		/// </summary>
		int internalCounter = int.MinValue;
		/// <summary>
		/// Cached bounds that let DoesDateRangeHaveActivity reject a range without scanning. Sort
		/// recomputes them.
		/// </summary>
		DateTime earliestAppointmentTime = DateTime.MinValue;
		DateTime latestAppointmentTime = DateTime.MaxValue;

		/// <summary>
		/// While set, Sort returns early and the lists stay in whatever order they were left.
		/// </summary>
		private bool sortSuspended;

		// Logical Day Scalability
		private int logicalDayVersion_PopulateSubsetHelper = 0;

		/// <summary>
		/// Initializes a new instance of the <see cref="AppointmentsCollection"/> class by using the specified initial capacity.
		/// </summary>
		/// <param name="initialCapacity">An <see cref="Int32"/> that indicates the maximum number of <see cref="Appointment"/> objects the <see cref="AppointmentsCollection"/> can contain without reallocation.</param>
		internal AppointmentsCollection( int initialCapacity )
		{
			this.initialCapacity = initialCapacity;
		}

		internal AppointmentsCollection( UltraCalendarInfo owningCalendarInfo )
		{
			this.owningCalendarInfo = owningCalendarInfo;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AppointmentsCollection"/> class that is serializable.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		/// <remarks><p class="body">The <b>AppointmentsCollection</b> is a collection of <see cref="Appointment"/> objects.</p></remarks>
		protected AppointmentsCollection( SerializationInfo info, StreamingContext context )
		{
			// Entries are recognized by type rather than by name, so the index keys written by
			// GetObjectData are never parsed. Items are gathered here and only added in
			// OnDeserialization.
			SerializationInfoEnumerator siEnum = info.GetEnumerator( );

			while ( siEnum.MoveNext( ) )
			{
				SerializationEntry entry = siEnum.Current;
				if ( entry.ObjectType == typeof( Appointment ) ||
					entry.ObjectType.IsSubclassOf( typeof( Appointment ) ) )
				{
					Appointment appt = (Appointment)Utils.DeserializeProperty( entry, typeof( Appointment ), null );
					if ( appt != null )
					{
						if ( this.deserializedItems == null )
							this.deserializedItems = new ArrayList( this.initialCapacity );

						this.deserializedItems.Add( appt );
					}
				}
				else
				{
					switch ( entry.Name )
					{
						case "Count":
                            // The stored count can only enlarge the capacity. A stored 50 against
                            // the default 200 keeps 200.
                            this.initialCapacity = Math.Max(this.initialCapacity, (int)Utils.DeserializeProperty(entry, typeof(int), this.initialCapacity));
							break;
						case "Tag":
							base.DeserializeTag( entry );
							break;
						default:
							// Unknown entry names are skipped in release builds.
							Debug.Assert( false, "Invalid entry in AppointmentsCollection de-serialization ctor" );
							break;
					}
				}
			}

		}

		/// <summary>
		/// Copies the AppointmentsCollection object state.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Written first so the reader can size its list before the items arrive.
			Utils.SerializeProperty( info, "Count", this.Count );

			for ( int i = 0; i < this.Count; i++ )
			{
				// Each item goes under its index as the key ("0", "1", ...). The indexer sorts
				// first, so items are saved in sorted order.
				Utils.SerializeProperty( info, i.ToString( ), this[i] );
			}

			base.SerializeTag( info );
		}

		/// <summary>
		/// Returns the <see cref="UltraCalendarInfo"/> object that the <see cref="AppointmentsCollection"/> is associated with.
		/// </summary>
		[
		Browsable( false )
		, EditorBrowsable( EditorBrowsableState.Advanced )
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				return this.owningCalendarInfo;
			}
		}

		/// <summary>
		/// Accesses a member of the collection with an integer.
		/// </summary>
		public Appointment this[ int index ]
		{
			get
			{
				// Reading by index forces a sort, so indices refer to sorted positions. An index
				// taken before a change may point elsewhere afterwards.
				this.Sort();
				return (Appointment)this.GetItem( index );
			}
		}

        /// <summary>
        /// Gets the initial capacity of the collection.
        /// </summary>
		[
		Browsable( false )
		, DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		
		protected override int InitialCapacity
		{
			get
			{
				return this.initialCapacity;
			}
		}

        /// <summary>
        /// Gets a value indicating whether the collection is read-only.
        /// </summary>
		
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		private ArrayList MultiDayAppointments
		{
			get
			{
				if ( this.multiDayAppointments == null )
					this.multiDayAppointments = new ArrayList( 50 );
				return this.multiDayAppointments;
			}
		}

		private ArrayList PendingVariances
		{
			get
			{
				if ( this.pendingVariances == null )
					this.pendingVariances = new ArrayList( 50 );
				return this.pendingVariances;
			}
		}

		private ArrayList RecurringAppointmentRoots
		{
			get
			{
				if ( this.recurringAppointmentRoots == null )
					this.recurringAppointmentRoots = new ArrayList( 50 );
				return this.recurringAppointmentRoots;
			}
		}

		internal int Version
		{
			get { return this.collectionVersion; }
		}

		/// <summary>
		/// Wraps from int.MaxValue to int.MinValue instead of overflowing. Equality is the only
		/// test made on the value, so the wrap is harmless.
		/// </summary>
		private void CollectionChanged()
		{
			if ( this.collectionVersion == int.MaxValue )
				this.collectionVersion = int.MinValue;
			else
				this.collectionVersion++;
		}

		/// <summary>
		/// Rebuilds the multi-day and recurring caches from scratch for the new owner. Each
		/// appointment is also pushed to the bound list when one exists.
		/// </summary>
		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;

			Debug.Assert( this.MultiDayAppointments.Count == 0, "The MultiDayAppointments ArrayList is not empty in AppointmentsCollection.InitCalendarInfo, but it it supposed to be." );
			Debug.Assert( this.RecurringAppointmentRoots.Count == 0, "The RecurringAppointmentRoots ArrayList is not empty in AppointmentsCollection.InitCalendarInfo, but it it supposed to be." );
			this.MultiDayAppointments.Clear( );
			this.RecurringAppointmentRoots.Clear( );
			foreach ( Appointment appt in this )
			{
				appt.InitCalendarInfo( calendarInfo );

				// Recurring roots take precedence. A root that is also multi-day goes only into
				// the recurring list.
				if ( appt.IsRecurringAppointmentRoot )
					this.RecurringAppointmentRoots.Add( appt );
				else if ( appt.IsMultiDay )
					this.MultiDayAppointments.Add( appt );

				if ( this.CalendarInfo != null &&
					this.CalendarInfo.DataBindingsForAppointments.BindingList != null )
					this.AddAppointmentToDataSource( appt );
			}
		}

		/// <summary>
		/// Adds an <see cref="Appointment"/> with the specified start date and subject to the collection.
		/// </summary>
		/// <param name="startDateTime"></param>
		/// <param name="subject"></param>
		/// <returns></returns>
		public Appointment Add( DateTime startDateTime, string subject )
		{
			// Default length is 30 minutes; a start of 9:00 gives an end of 9:30.
			return this.Add( startDateTime, startDateTime.AddMinutes( 30 ), subject );
		}

		/// <summary>
		/// Adds an <see cref="Appointment"/> to the collection.
		/// </summary>
		/// <param name="appointment"></param>
		/// <returns></returns>
		public Appointment Add( Appointment appointment )
		{
			return this.Add( appointment, true );
		}

		/// <summary>
		/// With allowCancel false, BeforeAppointmentAdded is still raised but its Cancel flag is
		/// ignored.
		/// </summary>
		internal Appointment Add( Appointment appointment, bool allowCancel )
		{
			if ( appointment == null )
				throw new ArgumentNullException( SR.GetString( "LER_Exception_376" ) );

			if ( appointment.CalendarInfo != null && appointment.CalendarInfo != this.CalendarInfo )
				throw new NotSupportedException( SR.GetString( "LER_Exception_377" ) );

			CancelableAppointmentEventArgs cea = new CancelableAppointmentEventArgs( appointment );
			// The cancelable event fires before the recurrence range check, so handlers can see an
			// appointment that is then rejected by the exception below.
			this.owningCalendarInfo.FireBeforeAppointmentAdded( cea );
			if ( allowCancel && cea.Cancel )
			{
				return null;
			}

			// The recurrence range must start within the calendar's MinDate and MaxDate.
			AppointmentRecurrence ar = appointment.Recurrence;
			if ( ar != null )
			{
				if ( ar.RangeStartDate < CalendarInfo.MinDate || ar.RangeStartDate > CalendarInfo.MaxDate )
				{
					throw new Exception( SR.GetString( "LE_AppointmentRecurrence_InvalidRangeDate", "RangeStartDate" ) );
				}
			}

			// Inserted without a notification of its own. The single notification follows once the
			// calendar info is set.
			AddAppointmentHelper( appointment, false );
			appointment.InitCalendarInfo( this.owningCalendarInfo );
			this.NotifyPropChange( PropertyIds.Appointment );

			AppointmentEventArgs ea = new AppointmentEventArgs( appointment );
			this.owningCalendarInfo.FireAfterAppointmentAdded( ea );

			// The data source row is added only after AfterAppointmentAdded has fired.
			if ( this.CalendarInfo != null &&
				this.CalendarInfo.DataBindingsForAppointments.BindingList != null )
				this.AddAppointmentToDataSource( appointment );

			return appointment;
		}

		/// <summary>
		/// Adds an <see cref="Appointment"/> to the collection with the specified start and end dates and subject.
		/// </summary>
		/// <param name="startDateTime"></param>
		/// <param name="endDateTime"></param>
		/// <param name="subject"></param>
		/// <returns></returns>
		public Appointment Add( DateTime startDateTime, DateTime endDateTime, string subject )
		{
			Appointment appt = new Appointment( this.owningCalendarInfo, startDateTime, endDateTime, subject );
			Appointment newAppt = this.Add( appt );

			// A cancelled add returns null. The appointment was created here, so it is disposed
			// here.
			if ( newAppt == null )
				appt.Dispose( );

			return newAppt;
		}

		/// <summary>
		/// Shared by Add, AddRange and deserialization. It registers the item, assigns its
		/// OriginalIndex, files it into the caches and links variances to roots. It raises no
		/// before/after events.
		/// </summary>
		internal int AddAppointmentHelper( Appointment appointment, bool notify )
		{

			UltraCalendarInfo interiorCalendarInfo = this.CalendarInfo;

			if ( interiorCalendarInfo != null &&
				!interiorCalendarInfo.AllowRecurringAppointments &&
				appointment != null && appointment.Recurrence != null )
				throw new Exception( SR.GetString( "LE_Appointment_CannotAddRecurringAppointment" ) );

			// The collection listens to item changes so date edits can re-file the item in the
			// caches and mark the list for re-sorting.
			appointment.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			
			int index = this.InternalAdd( appointment );
			// Gives the next counter value, so equal-time appointments keep insertion order under
			// Compare.
			appointment.OriginalIndex = this.internalCounter;

			// Saturates at int.MaxValue. From then on, new items share that OriginalIndex.
			if ( this.internalCounter < int.MaxValue )
				this.internalCounter++;

			// Without a calendar info the caches are left empty. InitCalendarInfo fills them
			// later.
			if ( interiorCalendarInfo != null )
			{
				if ( appointment.IsRecurringAppointmentRoot )
					this.RecurringAppointmentRoots.Add( appointment );
				else if ( appointment.IsMultiDayHelper( interiorCalendarInfo ) )
					this.MultiDayAppointments.Add( appointment );
			}

			// A new root picks up every variance already waiting for its recurrence id.
			if ( appointment.IsRecurringAppointmentRoot )
			{
				if ( this.pendingVariances != null )
				{
					// The index advances only when nothing was removed, because RemoveAt shifts
					// later items down.
					for ( int i = 0; i < this.pendingVariances.Count; )
					{
						Appointment pendingVariance = this.pendingVariances[i] as Appointment;

						if ( pendingVariance.RecurrenceId == appointment.Recurrence.Id )
						{
							pendingVariance.SetRecurringAppointmentRoot( appointment );

#pragma warning disable 219

                            int len = appointment.Recurrence.Variances.Count;
#pragma warning restore 219

							this.pendingVariances.RemoveAt( i );
						}
						else i++;
					}
				}
			}
			else if ( appointment.RecurrenceId != Guid.Empty )
			{
				// A variance whose root is present is linked at once; otherwise it waits in
				// PendingVariances.
				Appointment appt = this.GetRecurringAppointmentRoot( appointment.RecurrenceId );

				if ( appt != null )
				{
					appointment.SetRecurringAppointmentRoot( appt );

#pragma warning disable 219

                    int len = appt.Recurrence.Variances.Count;
#pragma warning restore 219
				}
				else
				{
					this.PendingVariances.Add( appointment );
				}
			}


			this.CollectionChanged( );
			appointment.CheckTimer();

			if ( notify )
			{
				this.NotifyPropChange( PropertyIds.Appointment );
			}

			return index;
		}

		/// <summary>
		/// Adds the specified <see cref="Appointment"/> objects to the end of the collection.
		/// </summary>
		/// <param name="appointments"></param>
		public void AddRange( Appointment[] appointments )
		{
			// Every item is checked before any is added, so a null or foreign item throws without
			// adding any of the others.
			foreach ( Appointment appointment in appointments )
			{
				if ( appointment == null )
					throw new ArgumentNullException( SR.GetString( "LER_Exception_376" ) );

				if ( appointment.CalendarInfo != null &&
					appointment.CalendarInfo != this.CalendarInfo )
					throw new NotSupportedException( SR.GetString( "LER_Exception_377" ) );
			}

			foreach ( Appointment appointment in appointments )
			{
				CancelableAppointmentEventArgs cea = new CancelableAppointmentEventArgs( appointment );
				this.owningCalendarInfo.FireBeforeAppointmentAdded( cea );
				// A cancelled item is skipped and the rest are still added.
				if ( cea.Cancel )
				{
					continue;
				}

				this.AddAppointmentHelper( appointment, false );
				appointment.InitCalendarInfo( this.owningCalendarInfo );
				if ( this.CalendarInfo != null && this.CalendarInfo.DataBindingsForAppointments.BindingList != null ) AddAppointmentToDataSource( appointment );
				AppointmentEventArgs ea = new AppointmentEventArgs( appointment );
				this.owningCalendarInfo.FireAfterAppointmentAdded( ea );
			}
			// One collection notification covers the whole batch.
			this.NotifyPropChange( PropertyIds.Appointment );
		}

		/// <summary>
		/// Removes all elements from the collection.
		/// </summary>
		public void Clear( )
		{
			this.ClearHelper( true );
		}

		internal void ClearHelper( bool removeFromDataSource )
		{
			// Uses the sorting indexer, so the collection is sorted before it is cleared.
			for ( int i = 0; i < this.Count; i++ )
			{
				Appointment appt = this[i];
				appt.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				appt.Dispose( );

				// When removeFromDataSource is false, rows in the bound list are left in place.
				if ( removeFromDataSource )
				{
					if ( this.CalendarInfo != null &&
						this.CalendarInfo.DataBindingsForAppointments.BindingList != null ) 
						this.RemoveAppointmentFromDataSource( appt );
				}
			}

			base.InternalClear( );

			if ( this.recurringAppointmentRoots != null )
				this.recurringAppointmentRoots.Clear( );

			if ( this.multiDayAppointments != null )
				this.multiDayAppointments.Clear( );

			if ( this.pendingVariances != null )
				this.pendingVariances.Clear( );

			this.CollectionChanged( );
			this.NotifyPropChange( PropertyIds.Appointment );
		}

		/// <summary>
		/// Retrieves the recurring appointment with the associated recurrence id.
		/// </summary>
		/// <param name="recurrenceId"></param>
		/// <returns></returns>
		public Appointment GetRecurringAppointmentRoot( Guid recurrenceId )
		{
			// Linear scan over recurring roots. Returns null when there are none or no id matches.
			if ( this.recurringAppointmentRoots != null )
			{
				for ( int i = 0; i < this.recurringAppointmentRoots.Count; i++ )
				{
					Appointment recurringAppointmentRoot = this.recurringAppointmentRoots[i] as Appointment;

					if ( recurringAppointmentRoot.Recurrence.Id == recurrenceId )
						return recurringAppointmentRoot;
				}
			}
			return null;
		}

		/// <summary>
		/// Removes the <see cref="Appointment"/> at the specified index within the collection.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool RemoveAt( int index )
		{
			// The index refers to sorted order, because the indexer sorts first.
			return this.Remove( this[index] );
		}

		/// <summary>
		/// Removes the <see cref="Appointment"/> with the matching key from the collection, 
		/// releasing the resources used by the <see cref="Appointment"/> specified in value.
		/// </summary>
		/// <param name="value"></param>
		/// <returns>Returns true if the <see cref="Appointment"/> is removed, false otherwise.</returns>
		public bool Remove( Appointment value )
		{
			if ( value == null )
				throw new ArgumentNullException( SR.GetString( "LE_ArgumentNullException_5" ) );

			// Variances cannot be removed directly through this method; they always throw here.
			if ( value.IsVariance )
				throw new Exception( SR.GetString( "LD_AppointmentsCollection_Exception_CannotRemoveVariance" ) );

			CancelableAppointmentEventArgs cea = new CancelableAppointmentEventArgs( value );
			this.owningCalendarInfo.FireBeforeAppointmentRemoved( cea );
			// A cancelled removal leaves the appointment and the data source untouched.
			if ( cea.Cancel ) return false;

			this.RemoveHelper( value, true );

			this.NotifyPropChange( PropertyIds.Appointment, null );

			System.EventArgs ea = new EventArgs();
			this.owningCalendarInfo.FireAfterAppointmentRemoved( ea );

			return true;
		}

        /// <summary>
        /// Removes all <see cref="Appointment"/>s associated with the specified <see cref="Owner"/> from the collection.
        /// </summary>
        /// <param name="owner"><see cref="Owner"/> whose appointments will be removed from the collection.  If the <see cref="Owner"/> passed is null, all <see cref="Appointment"/>s not associated with an <see cref="Owner"/> are removed.</param>
		public void RemoveAllAppointmentsForOwner( Owner owner )
		{
			// A null owner means the unassigned owner, so only unassigned appointments are
			// removed.
			if ( owner == null )
				owner = this.CalendarInfo.Owners.UnassignedOwner;

			this.RemoveAllAppointmentsForOwnerInternal( owner );
		}

		/// <summary>
		/// Nothing is removed when the collection has no calendar info. Removal is not cancelable
		/// and raises no removal events.
		/// </summary>
		internal void RemoveAllAppointmentsForOwnerInternal( Owner owner )
		{
			if ( this.CalendarInfo != null )
			{
				// The index advances only past kept items, since RemoveHelper shrinks List.
				for ( int i = 0; i < this.List.Count; )
				{
					Appointment appointment = this.List[i] as Appointment;
					if ( appointment.Owner == owner )
						this.RemoveHelper( appointment, true );
					else
						i++;
				}
			}
		}

		/// <summary>
		/// Removes every appointment whose owner is not unassigned, using the same index handling.
		/// </summary>
		internal void RemoveAllAssignedAppointments( )
		{
			if ( this.CalendarInfo != null )
			{
				for ( int i = 0; i < this.List.Count; )
				{
					Appointment appointment = this.List[i] as Appointment;
					if ( !appointment.Owner.IsUnassigned )
						this.RemoveHelper( appointment, true );
					else
						i++;
				}
			}
		}

		/// <summary>
		/// Returns an enumerator that can iterate through a collection.
		/// </summary>
		public AppointmentEnumerator GetEnumerator( )
		{
			// Sorts before enumeration so items come out in display order.
			this.Sort( );
			return new AppointmentEnumerator( this );
		}

		/// <summary>
		/// Called when one of the item's properties change.
		/// </summary>
		/// <param name="propChangeInfo"></param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			if ( propChangeInfo.Source is Appointment )
			{
				Appointment appointment = propChangeInfo.Source as Appointment;

				// A change with no trigger wakes the reminder. This is skipped while the bound
				// list is being processed, so data source updates do not wake reminders.
				if ( propChangeInfo.Trigger == null )
				{
					UltraCalendarInfo calendarInfo = appointment != null ? appointment.CalendarInfo : null;
					bool isInOnBindingListChanged   = ( calendarInfo != null && calendarInfo.DataBindingsForAppointments.IsInOnBindingListChanged );

					if ( appointment != null && false == isInOnBindingListChanged )
						appointment.WakeReminder( );
				}

				if ( propChangeInfo.PropId is PropertyIds )
				{
					switch ( (PropertyIds)propChangeInfo.PropId )
					{
						// These properties can change whether an item is multi-day or a recurring
						// root, so the cache lists are refreshed.
						case PropertyIds.AllDayEvent:
						case PropertyIds.StartDateTime:
						case PropertyIds.EndDateTime:
						case PropertyIds.StartDate:
						case PropertyIds.Recurrence:
							this.UpdateOptimizationCaches( appointment );
							break;
						case PropertyIds.BarColor:
							break;
					}

					switch ( (PropertyIds)propChangeInfo.PropId )
					{
						case PropertyIds.Appearance:
						case PropertyIds.BarColor:
						case PropertyIds.Location:
						case PropertyIds.Visible:
						case PropertyIds.Locked:
						case PropertyIds.Action:
							// IsRemoved is for root/instance appointment. Need to send to the UI 
							// member since when deleting an instance appt, it gets dirtied.
							//
						case PropertyIds.IsRemoved:

							// Since there doesn't appear to be an easy way to determine which exact prop changed,
							// dirty the whole AllProperties member and when it gets serialized back to the xml
							// column, all the column grouped properties will synchronize.
							//
							appointment.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, null, AppointmentPropIds.None, true );
							break;
					}
				}

				// Changes to the variance collection arrive as a NotifyId rather than a
				// PropertyIds value.
				if ( propChangeInfo.PropId is SubObjectBase.NotifyId )
				{
					// A change to the variance collection dirties the whole AllProperties member.
					// 
					if ( (int)(SubObjectBase.NotifyId)propChangeInfo.PropId == VarianceCollectionNotifyId )
						appointment.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, null, AppointmentPropIds.None, true );
				}
			}
			
			// Every item change is forwarded, whatever its kind.
			this.NotifyPropChange( PropertyIds.Appointment, propChangeInfo );
		}

		/// <summary>
		/// Updates optimization caches for all the appointments in the collection.
		/// </summary>
		private void UpdateOptimizationCaches( )
		{
			// The count is taken once. The indexer sorts on the first pass through, and cache
			// updates bump the version.
			for ( int i = this.Count, index = 0; index < i; index++ )
			{
				UpdateOptimizationCaches( this[index] );
			}
		}

		/// <summary>
		/// Updates optimization caches for the given appointment.
		/// </summary>
		/// <param name="appt"></param>
		internal void UpdateOptimizationCaches( Appointment appt )
		{
			// Moves the appointment to the list that matches its current state and removes it from
			// the other. Each call bumps the version, so the next Sort re-sorts.
			if ( appt.IsRecurringAppointmentRoot )
			{
				if ( !this.RecurringAppointmentRoots.Contains( appt ) )
					this.RecurringAppointmentRoots.Add( appt );
				if ( this.multiDayAppointments != null )
					this.multiDayAppointments.Remove( appt );
			}
			else if ( appt.IsMultiDay )
			{
				if ( this.recurringAppointmentRoots != null )
					this.recurringAppointmentRoots.Remove( appt );
				if ( !this.MultiDayAppointments.Contains( appt ) )
					this.MultiDayAppointments.Add( appt );
			}
			else
			{
				if ( this.recurringAppointmentRoots != null )
					this.recurringAppointmentRoots.Remove( appt );
				if ( this.multiDayAppointments != null )
					this.multiDayAppointments.Remove( appt );
			}

			this.CollectionChanged( );
		}

		// If there are too many appointments, this method does a quick binary search to find where
		// to start looking for activity.  If there aren't enough appointments to speed this up,
		// this method just returns zero, meaning start looking at the beginning.  If it does find
		// a starting place, it's not necesarily the first one in the range, it's just a good guess.
		// 
		private int GetStartIndexForDate( DateTime subsetStartDateTime )
		{
			// Guess-and-halve search on start date over the sorted List. Items before the returned
			// index start on earlier days, although it may not be the first match. Below 21 items
			// it returns 0 and the caller scans from the start.
			int count = this.List.Count;
			if ( count < 21 ) // this may need adjusting
				return 0;

			DateTime subsetStart = subsetStartDateTime.Date;
			// For 40 items, step 20 starts at index 19. The step is then halved with rounding up:
			// 10, 5, 3, 2, 1.
			int step = ( count + 1 ) / 2;
			int index = step - 1;
			bool lastStep = false;
			while ( step > 0 )
			{
				Appointment appt = (Appointment)this.List[index];
				DateTime apptStart = appt.StartDateTime.Date;
				int c = DateTime.Compare( apptStart, subsetStart );

				if ( 0 == c )
				{
					// On an exact date match it keeps stepping back, so earlier items on the same
					// day are not skipped.
					if ( index == 0 )
						break;

					index -= step;
					if ( index < 0 )
						index = 0;

					if ( step < 3 )
						break;

				}
				else
				{
					// Once the step reaches 1, exactly one more move is made before stopping.
					if ( step < 2 )
						lastStep = true;
					else
						step = ( step + 1 ) / 2;

					int s = Math.Max( 1, step );

					if ( c < 0 )
					{
						if ( index >= count - 1 || lastStep )
							break;

						index += s;
						if ( index > count - 1 )
							index = count - 1;
					}
					else
					{
						if ( index == 0 )
							break;

						index -= s;
						if ( index < 0 )
							index = 0;

						if ( lastStep )
							break;
					}
				}
			}

			return index;
		}

		/// <summary>
		/// Returns true if the date range given has any appointments that intersect it.
		/// </summary>
		/// <param name="startDateTime"></param>
		/// <param name="endDateTime"></param>
		/// <param name="includeHidden"></param>
		/// <returns></returns>
		internal bool DoesDateRangeHaveActivity( DateTime startDateTime, DateTime endDateTime, bool includeHidden )
		{
			// Must be computed as List.Count is compared to 20 in the same way as in
			// GetStartIndexForDate. Otherwise multi-day items could be skipped or checked twice.
			int count = this.List.Count;
			bool useFastStartIdx = count > 20; // the fast start index calculation is slow if there aren't a lot of items

			// Sorting also refreshes the earliest/latest bounds used just below.
			this.Sort( );

			// Quick rejection: the range lies wholly outside the span of all appointments.
			if ( startDateTime > this.latestAppointmentTime ||
				endDateTime < this.earliestAppointmentTime )
				return false;

			// Multi-day items that start before this index can still reach into the range. They
			// are caught by the multi-day pass below.
			int startIdx = this.GetStartIndexForDate( startDateTime );

			int i = startIdx;
			for ( ; i < count; ++i )
			{
				Appointment appointment = this.List[i] as Appointment;
				// Compares a date against a date-time, so an item starting on the range's end date
				// is still checked.
				if ( appointment.StartDateTime.Date > endDateTime )
					break; // the list has been sorted, so we don't have to keep looking past this point

				if ( appointment.DoesDateRangeHaveActivity( startDateTime, endDateTime, includeHidden ) )
					return true;
			}

			// no reason to check these again if we checked from the beginning
			if ( useFastStartIdx &&
				this.multiDayAppointments != null )
			{
				count = this.multiDayAppointments.Count;
				i = 0;
				for ( ; i < count; ++i )
				{
					Appointment appointment = this.multiDayAppointments[i] as Appointment;

					Debug.Assert( !appointment.IsRecurringAppointmentRoot );
					Debug.Assert( appointment.IsMultiDay );

					if ( appointment.StartDateTime.Date > endDateTime )
						break; // the list has been sorted, so we don't have to keep looking past this point

					if ( appointment.DoesDateRangeHaveActivity( startDateTime, endDateTime, includeHidden ) )
						return true;
				}
			}

			// Recurring roots are always checked, since their occurrences can fall long after the
			// root's start.
			if ( this.recurringAppointmentRoots != null )
			{
				count = this.recurringAppointmentRoots.Count;
				i = 0;
				for ( ; i < count; ++i )
				{
					Appointment appointment = this.recurringAppointmentRoots[i] as Appointment;

					Debug.Assert( appointment.IsRecurringAppointmentRoot );

					if ( appointment.StartDateTime.Date > endDateTime )
						break; // the list has been sorted, so we don't have to keep looking past this point

					if ( appointment.DoesDateRangeHaveActivity( startDateTime, endDateTime, includeHidden ) )
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Appends matching appointments and occurrences to subSetList in three passes: the main
		/// list, then the multi-day list, then recurring roots. The result is re-sorted only if a
		/// later pass added items after earlier ones.
		/// </summary>
		internal void PopulateSubsetListHelper( Owner[] owners, ArrayList subSetList, DateTime subsetStartDateTime, DateTime subsetEndDateTime, bool adjustAllDayEvents )
		{
			int count = this.List.Count;
			bool needsSorting = false;
			bool useFastStartIdx = count > 20; // the fast start index calculation is slow if there aren't a lot of items

			if ( this.owningCalendarInfo != null )
			{
				// IsMultiDay depends on the logical day, so the caches are rebuilt when its
				// version changes.
				if ( this.logicalDayVersion_PopulateSubsetHelper != this.owningCalendarInfo.LogicalDayVersion )
				{
					this.logicalDayVersion_PopulateSubsetHelper = this.owningCalendarInfo.LogicalDayVersion;
					this.UpdateOptimizationCaches( );
				}
			}

			this.Sort( );

			int start = this.GetStartIndexForDate( subsetStartDateTime );

			for ( int i = start; i < count; i++ )
			{
				Appointment appointment = this.List[i] as Appointment;

				if ( appointment.StartDateTime.Date > subsetEndDateTime )
					break; // we sorted the list already, nothing further down will match

				// these will be taken care of below
				if ( appointment.IsRecurringAppointmentRoot )
					continue;
				if ( useFastStartIdx && appointment.IsMultiDay )
					continue;

				appointment.AddAppointmentsForDateRangeHelper( owners, subSetList, subsetStartDateTime, subsetEndDateTime, adjustAllDayEvents );
			}

			// no reason to check these again if we checked from the beginning
			if ( useFastStartIdx &&
				this.multiDayAppointments != null )
			{
				int localCount = subSetList.Count;
				count = this.multiDayAppointments.Count;
				for ( int i = 0; i < count; i++ )
				{
					Appointment appointment = this.multiDayAppointments[i] as Appointment;

					Debug.Assert( !appointment.IsRecurringAppointmentRoot );
					Debug.Assert( appointment.IsMultiDay );

					if ( appointment.StartDateTime.Date > subsetEndDateTime )
						break;

					appointment.AddAppointmentsForDateRangeHelper( owners, subSetList, subsetStartDateTime, subsetEndDateTime, adjustAllDayEvents );
				}

				// Items added here were appended after the main pass's items and may be out of
				// order. When the list was empty before this pass, they are already sorted among
				// themselves.
				if ( localCount > 0 && subSetList.Count != localCount )
					needsSorting = true;
			}

			if ( this.recurringAppointmentRoots != null )
			{
				count = this.recurringAppointmentRoots.Count;
				for ( int i = 0; i < count; i++ )
				{
					Appointment appointment = this.recurringAppointmentRoots[i] as Appointment;

					Debug.Assert( appointment.IsRecurringAppointmentRoot );

					if ( appointment.StartDateTime.Date > subsetEndDateTime )
						break;

					int localCount = subSetList.Count;
					appointment.AddAppointmentsForDateRangeHelper( owners, subSetList, subsetStartDateTime, subsetEndDateTime, adjustAllDayEvents );

					if ( localCount > 0 && subSetList.Count != localCount )
						needsSorting = true;
				}
			}

			// Merge sort with this comparer, as for the collection itself.
			if ( needsSorting && subSetList.Count > 1 )
				Utilities.SortMerge( subSetList, this );
		}

		/// <summary>
		/// Order: by start (date only for all-day events), all-day before timed, then later end
		/// first, then OriginalIndex. A 9:00–11:00 item sorts before a 9:00–10:00 one. Nulls sort
		/// first; non-appointments throw.
		/// </summary>
		int System.Collections.IComparer.Compare( object x, object y )
		{
			if ( x == null && y == null )
				return 0;
			else if ( x == null )
			{
				return -1;
			}
			else if ( y == null )
			{
				return 1;
			}
			else
			{
				Appointment x1 = x as Appointment;
				Appointment y1 = y as Appointment;

				if ( x1 == y1 )
					return 0;
				else if ( x1 == null || y1 == null )
				{
					throw new ArgumentException( SR.GetString( "LE_ArgumentException_6" ) ); //Sort Argument Error
				}
				else
				{
					DateTime x1Date = x1.StartDateTime;
					bool x1IsAllDay = x1.AllDayEvent;
					if ( x1IsAllDay )
					{
						x1Date = x1Date.Date;
					}

					DateTime y1Date = y1.StartDateTime;
					bool y1IsAllDay = y1.AllDayEvent;
					if ( y1IsAllDay )
					{
						y1Date = y1Date.Date;
					}

					if ( x1Date < y1Date )
						return -1;
					else if ( x1Date > y1Date )
						return 1;
					else if ( x1IsAllDay && !y1IsAllDay )
						return -1;
					else if ( !x1IsAllDay & y1IsAllDay )
						return 1;
					else
					{
						x1Date = x1.EndDateTime;
						y1Date = y1.EndDateTime;

						// All-day ends are moved to the latest time of their day before comparing,
						// so they compare by the day they are displayed on.
						if ( x1IsAllDay )
						{
							// Appointments should be compared by the date they are displayed on, so use the end of the day if this is an all day event.
							x1Date = UltraCalendarInfo.ForceLatestTimeOfDay( x1Date );
						}

						if ( y1IsAllDay )
						{
							y1Date = UltraCalendarInfo.ForceLatestTimeOfDay( y1Date );
						}

						if ( x1Date > y1Date )
							return -1;
						else if ( x1Date < y1Date )
							return 1;
						else
						{
							// The final tie-breaker keeps insertion order and lets two different
							// appointments compare as equal only when their OriginalIndex values
							// are the same.
							int originalIndex = x1.OriginalIndex;
							int originalIndexMate = y1.OriginalIndex;
							if ( originalIndex < originalIndexMate )
								return -1;
							else if ( originalIndex > originalIndexMate )
								return 1;
							else
								return 0;
						}
					}
				}
			}
		}

        /// <summary>
        /// Sorts the collection.
        /// </summary>
        /// <remarks><p class="note"><b>Note: </b>The <see cref="AppointmentsCollection"/> is sorted by start date and time. All day events are sorted by date only and are always placed before other appointments if the start dates are otherwise the same.</p></remarks>
		internal void Sort( )
		{
			// Nothing changed since the last sort.
			if ( this.sortVersion == this.collectionVersion )
				return;

			if ( this.sortSuspended )
				return;

			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			// With no calendar info, nothing is ever sorted. While populating from the data
			// source, sorting is deferred and will run on a later call because the version stays
			// unmatched.
			if ( calendarInfo == null || calendarInfo.IsPopulatingCollectionFromDataSource )
				return; // sorting is deferred while the collection is being populated from the data source

			// Recorded before sorting, so a change during the sort leaves the version unmatched
			// and causes another sort later.
			this.sortVersion = this.collectionVersion;
			if ( this.List.Count > 1 )
			{
				Utilities.SortMerge( this.List, this );
			}

			if ( this.multiDayAppointments != null &&
				this.multiDayAppointments.Count > 1 )
				Utilities.SortMerge( this.multiDayAppointments, this );

			if ( this.recurringAppointmentRoots != null &&
				this.recurringAppointmentRoots.Count > 1 )
				Utilities.SortMerge( this.recurringAppointmentRoots, this );

			// Recompute earliestAppointmentTime and latestAppointmentTime because the appointments could have been modified
			// in some way that affects their start and end times.
			//
			ArrayList arr = this.List;
			int count = arr.Count;				
			// Start from inverted extremes. An empty collection leaves earliest at MaxValue and
			// latest at MinValue, so every range is rejected.
			this.earliestAppointmentTime = DateTime.MaxValue;
			this.latestAppointmentTime = DateTime.MinValue;

			for ( int i = 0; i < count; i++ )
			{
				Appointment appt = arr[i] as Appointment;
				if ( null == appt )
					continue;

				DateTime apptStartTime = DateTime.MinValue;
				DateTime apptEndTime = DateTime.MinValue;

				appt.GetRange( ref apptStartTime, ref apptEndTime );

				if ( apptStartTime < this.earliestAppointmentTime )
					this.earliestAppointmentTime = apptStartTime;

				if ( apptEndTime > this.latestAppointmentTime )
					this.latestAppointmentTime = apptEndTime;
			}
		}

		/// <summary>
		/// Copies the entire collection to a compatible 1-D array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public override void CopyTo( Array array, int index )
		{
			this.Sort( );
			base.CopyTo( array, index );
		}

		/// <summary>
		/// Creates an empty array of objects and returns it.
		/// </summary>
		
		protected override object[] CreateArray( )
		{
			return new Appointment[this.Count];
		}

		/// <summary>
		/// Gets or sets an array of objects from and to the collection.
		/// </summary>
		
		public override object[] All
		{
			get
			{
				this.Sort( );
				return base.All;
			}
			set
			{
				throw new NotSupportedException( );
			}
		}

		/// <summary>
		/// Will return the index of the specified obj, if it is in the AppointmentsCollection or -1 otherwise.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override int IndexOf( object obj )
		{
			// Binary search, so correctness depends on the list being sorted with this comparer. A
			// miss returns a negative number, as ArrayList.BinarySearch does.
			this.Sort( );
			return this.List.BinarySearch( obj, this );
		}

		/// <summary>
		/// Reference search that does not sort first, unlike IndexOf.
		/// </summary>
		internal bool ContainsInstance( Appointment appointment )
		{
			return this.List.Contains( appointment );
		}

		/// <summary>
		/// Copies the Appointments collection to a specified one-dimensional array, beginning at the specified index.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo( Appointment[] array, int index )
		{
			this.CopyTo( (Array)array, index );
		}

		internal void BumpVersionNumber()
		{
			this.CollectionChanged();
		}

		internal Appointment RecurringAppointmentRootFromRecurrenceId( Guid recurrenceId )
		{
			// Uses the creating property, so this allocates the list; unlike
			// GetRecurringAppointmentRoot, it also tolerates null roots and recurrences.
			ArrayList recurringAppointmentRoots = this.RecurringAppointmentRoots;

			if ( recurringAppointmentRoots == null || recurringAppointmentRoots.Count == 0 )
				return null;

			for ( int i = 0; i < recurringAppointmentRoots.Count; i++ )
			{
				Appointment recurringAppointmentRoot = recurringAppointmentRoots[i] as Appointment;

				if ( recurringAppointmentRoot != null       &&
					recurringAppointmentRoot.Recurrence != null &&
					recurringAppointmentRoot.Recurrence.Id.Equals(recurrenceId))
					return recurringAppointmentRoot;
			}

			return null;
		}

		/// <summary>
		/// Suspends auto sorting of the appointments collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">Auto sort should be suspended when there are a lot of appointment changes so that the AppointmentsCollection doesn't end up attempting to sort on every change. Once all the changes are complete, the AppointmentsCollection's sorting must be resumed using the <see cref="ResumeSort"/> method.</para>
		/// </remarks>
		[
		Browsable( false )
		, EditorBrowsable( EditorBrowsableState.Advanced )
		]
		
		public void SuspendSort( )
		{
			// Pair with ResumeSort. Only sorting is suspended; caches and versions still update.
			this.sortSuspended = true;
		}

		/// <summary>
		/// Resumes auto sorting of the appointments collection if it was paused using the <see cref="SuspendSort"/> method.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method resumes the auto sorting of the appointments that are performed when appointments are modified. This method should only be called after a call to <see cref="SuspendSort"/>.</p>
		/// </remarks>
		[
		Browsable( false )
		, EditorBrowsable( EditorBrowsableState.Advanced )
		]
		
		public void ResumeSort( )
		{
			this.sortSuspended = false;
			// Bumping the version makes the next access sort, even if nothing changed while
			// suspended.
			this.BumpVersionNumber( );
		}

		void IDeserializationCallback.OnDeserialization( object sender )
		{
			// Convert the dates into local time and sort the appointments.
			if ( this.deserializedItems != null )
			{
				// Dates are converted before sorting because the comparer reads StartDateTime and
				// EndDateTime.
				foreach ( Appointment appt in this.deserializedItems )
					appt.ConvertDeserializedDates( );

				// Sorting before adding assigns OriginalIndex values in sorted order, which keeps
				// ties stable.
				this.deserializedItems.Sort( this );
                
				foreach ( object appointment in this.deserializedItems )
				{
					// Added without events or data source writes; only the calendar-independent
					// bookkeeping runs here.
					this.AddAppointmentHelper( appointment as Appointment, false );
				}

				this.deserializedItems = null;
			}
		}

		/// <summary>
		/// Retrieves the Appointment from the CalendarInfo's DataSource at the specified index in the binding list.
		/// </summary>
		/// <param name="bindingListIndex">The index of an item from the CalendarInfo's DataSource.</param>
		/// <returns>The appointment which is bound to the item from the CalendarInfo's DataSource at the specified "bindingListIndex".  If the appointment can't be found, the method returns null.</returns>
		public Appointment GetAppointmentFromBindingListIndex( int bindingListIndex )
		{
			if ( bindingListIndex >= 0 )
			{
				// Linear scan over sorted items. Negative indices always return null.
				foreach ( Appointment appointment in this )
				{
					if ( appointment.BindingListIndex == bindingListIndex )
						return appointment;
				}
			}
			return null;
		}

		/// <summary>
		/// Retrieves the Appointment from the CalendarInfo's DataSource at the specified index in the binding list.
		/// </summary>
		/// <param name="bindingListObject">An item from the CalendarInfo's DataSource.</param>
		/// <returns>The appointment which is bound to the specified item from the CalendarInfo's DataSource.  If the appointment can't be found, the method returns null.</returns>
		public Appointment GetAppointmentFromBindingListObject( object bindingListObject )
		{
			// Matched by reference equality on the list object.
			foreach ( Appointment appointment in this )
			{
				if ( appointment.BindingListObject == bindingListObject )
					return appointment;
			}
			return null;
		}

		/// <summary>
		/// Gets the internal ArrayList of the collection.
		/// </summary>
		public new ArrayList List
		{
			get
			{
				return base.List;
			}
		}

		/// <summary>
		/// Appends a row for the appointment to the bound list, sets ListObject and ListIndex, and
		/// throws if the new row cannot be found. Each column's descriptor may be null, and a null
		/// descriptor is skipped. The array positions are fixed per member.
		/// </summary>
		private void AddAppointmentToDataSource( Appointment appointment )
		{
			AppointmentsDataBinding dataBindingsForAppointments = this.CalendarInfo.DataBindingsForAppointments;
			System.ComponentModel.IBindingList bindingList = dataBindingsForAppointments.BindingList;

			// Unwired so the row added here is not handled again as an external change to the
			// bound list.
			dataBindingsForAppointments.WireDataSource( false );

			object newItem = bindingList.AddNew( );

			// Begin an edit on the new item so that it is only committed once all of its
			// values have been set.
			DataBindingsBase.BeginEdit(newItem);

			try
			{
				PropertyDescriptor pd;

				pd = dataBindingsForAppointments.PropertyDescriptors[0]; // StartDateTime
				if ( pd != null )
				{
					DateTime dt = appointment.StartDateTime;

					// Date members follow DateMembersSerializationMode. The recurrence and the
					// all-properties blob follow AllPropertiesMemberSerializationMode.
					if ( dataBindingsForAppointments.DateMembersSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime )
						dt = dt.ToUniversalTime( );
					
					pd.SetValue( newItem, dt );
				}

				pd = dataBindingsForAppointments.PropertyDescriptors[1]; // EndDateTime
				if ( pd != null )
				{
					DateTime dt = appointment.EndDateTime;

					if ( dataBindingsForAppointments.DateMembersSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime )
						dt = dt.ToUniversalTime( );
					
					pd.SetValue( newItem, dt );
				}

				pd = dataBindingsForAppointments.PropertyDescriptors[2]; // Subject
				if ( pd != null )
					pd.SetValue( newItem, appointment.Subject );

				pd = dataBindingsForAppointments.PropertyDescriptors[3]; // Description
				if ( pd != null )
					pd.SetValue( newItem, appointment.Description );

				pd = dataBindingsForAppointments.PropertyDescriptors[4]; // AllDayEvent
				if ( pd != null )
					pd.SetValue( newItem, appointment.AllDayEvent );

				pd = dataBindingsForAppointments.PropertyDescriptors[5]; // ReminderEnabled
				if ( pd != null )
					pd.SetValue( newItem, appointment.Reminder.Enabled );

				pd = dataBindingsForAppointments.PropertyDescriptors[6]; // DisplayInterval
				if ( pd != null )
					pd.SetValue( newItem, appointment.Reminder.DisplayInterval );

				pd = dataBindingsForAppointments.PropertyDescriptors[7]; // DisplayIntervalUnits
				if ( pd != null )
					// Cast to int. Otherwise it gives runtime exception on value conversion.
					//
					pd.SetValue( newItem, (int)appointment.Reminder.DisplayIntervalUnits );

				pd = dataBindingsForAppointments.PropertyDescriptors[8]; // OwnerKey
				if ( pd != null )
					pd.SetValue( newItem, appointment.OwnerKey );

				pd = dataBindingsForAppointments.PropertyDescriptors[9]; // DataKey
				if ( pd != null )
				{
					// A null key is stored as DBNull, which data rows accept.
					object dataKey = appointment.DataKey ?? DBNull.Value;
					pd.SetValue( newItem, dataKey );
				}

				// A root stores its recurrence definition. A variance stores only its
				// RecurrenceId. Other appointments store neither.
				if ( appointment.IsRecurringAppointmentRoot )
				{
					pd = dataBindingsForAppointments.PropertyDescriptors[10]; // Recurrence
					if ( pd != null )
					{
						if ( dataBindingsForAppointments.AllPropertiesMemberSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime )
							pd.SetValue( newItem, appointment.Recurrence.Save( true ) );
						else
							pd.SetValue( newItem, appointment.Recurrence.Save( false ) );
					}
				}
				else if ( appointment.RecurrenceId != Guid.Empty )
				{
					pd = dataBindingsForAppointments.PropertyDescriptors[11]; // RecurrenceId
					if ( pd != null )
						pd.SetValue( newItem, appointment.RecurrenceId );
				}

				pd = dataBindingsForAppointments.PropertyDescriptors[12]; // OriginalStartDateTime
				if ( pd != null )
				{
					DateTime dt = appointment.OriginalStartDateTime;

					if ( dataBindingsForAppointments.DateMembersSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime )
						dt = dt.ToUniversalTime( );
					
					pd.SetValue( newItem, dt );
				}

				pd = dataBindingsForAppointments.PropertyDescriptors[13]; // AllPropertiesMember
				if ( pd != null )
				{
					if ( dataBindingsForAppointments.AllPropertiesMemberSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime )
						pd.SetValue( newItem, appointment.Save( true ) );
					else
						pd.SetValue( newItem, appointment.Save( false ) );
				}

				// The appointment now matches its row, so nothing is pending to write back.
				appointment.UndirtyBoundPropertyValue( AppointmentPropIds.All );
			}
			finally
			{
				// Wrap this call in a try finally so we can call the EndEdit
				DataBindingsBase.EndEdit(newItem);
			}

			dataBindingsForAppointments.WireDataSource( true );

			// Set the appointment's binding index and binding object
			for ( int i = 0; i < bindingList.Count; i++ )
				if ( DataBindingUtils.GetObjectForComparison( bindingList[i] ) == DataBindingUtils.GetObjectForComparison( newItem ) )
				{
					((IDataBoundItem)appointment).ListObject = newItem;
					((IDataBoundItem)appointment).ListIndex = i;
					return;
				}

			throw new Exception( "Internal: Data binding error -- can't bind new appointment." );
		}

		private void RemoveAppointmentFromDataSource( Appointment appointment )
		{
			DataBindingsBase dataBindingsForAppointments = this.CalendarInfo.DataBindingsForAppointments;
			System.ComponentModel.IBindingList bindingList = dataBindingsForAppointments.BindingList;
			// The ListIndex is read before the row is removed; later appointments are shifted
			// relative to it.
			int appointmentIndex = ((IDataBoundItem)appointment).ListIndex;

			dataBindingsForAppointments.WireDataSource( false );

			try
			{
				// If the row cannot be removed, no other list index is shifted.
				bindingList.RemoveAt( appointmentIndex );
			}
			catch 
			{
				dataBindingsForAppointments.WireDataSource( true );
				return;
			}

			dataBindingsForAppointments.WireDataSource( true );

			// Adjust "list index" of other loaded appointments
			for ( int i = 0; i < this.Count; i++ )
			{
				IDataBoundItem appt = (IDataBoundItem)this.GetItem( i );

				// Rows after the removed one moved up by one. Index and object are updated
				// together.
				if ( appt.ListIndex > appointmentIndex )
				{
					appt.ListIndex--;
					appt.ListObject = bindingList[appt.ListIndex];
				}
			}
		}

		/// <summary>
		/// simpleDirtying marks every bound value; otherwise each item is dirtied through
		/// IDataBoundItem against the owning calendar.
		/// </summary>
		internal void DirtyAllAppointments( bool simpleDirtying )
		{
			for (int i = 0; i < this.Count; i++)
			{
				Appointment appt = (Appointment)this.GetItem( i );

				if ( simpleDirtying )
					appt.DirtyBoundPropertyValue( AppointmentPropIds.All );
				else
					((IDataBoundItem)appt).DirtyItem(this.owningCalendarInfo, false );
			}
		}

		/// <summary>
		/// Removes without raising removal events. Data binding is updated only when
		/// updateDataBindings is set and the collection is not synchronizing with the data source.
		/// </summary>
		internal void RemoveHelper( Appointment value, bool updateDataBindings )
		{
			try
			{
				if ( value.IsRecurringAppointmentRoot )
				{
					// Iterate the current selected appointments and remove the ones whose root
					// is the appointment being removed.
					//
					SelectedAppointmentsCollection selApptsCol = this.CalendarInfo.SelectedAppointments;
					int count = selApptsCol.Count;
					// Iterates backwards because Remove shrinks the selection.
					for ( int i = count - 1; i >= 0; i-- )
					{
						Appointment selAppt = selApptsCol[i];
						if ( selAppt.RecurringAppointmentRoot == value )
							selApptsCol.Remove( selAppt );
					}

					// Clearing the recurrence happens after selected occurrences were found
					// through the root, which needs RecurringAppointmentRoot.
					value.Recurrence = null;
				}

				// Set the IsBeingRemoved flag to true to ensure that doing Reminder = null on
				// appointments that are not part of a collection, doesn't get serialized to the
				// DB since the DB gets updated separately.
				//
				value.IsBeingRemoved = true;

				value.VerifyDisposed( );

				// we need to nip the Appointment's timer when ALL that references the appointment is being destroyed
				if ( !value.Disposed && value.Reminder != null )
				{
					// A reparented appointment keeps its reminder and is not disposed, so it can
					// live on in its new collection.
					if ( !value.IsBeingReparented )
					{
						value.Reminder = null;
					}
				}
				if ( !value.Disposed && value.Selected )
					value.Selected = false;

				value.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.InternalRemove( value );

				if (!value.IsBeingReparented)
					value.Dispose( );

				// IsRecurringAppointmentRoot is read after the recurrence was cleared above, so a
				// removed root may be looked up in the multi-day list instead.
				if ( value.IsRecurringAppointmentRoot )
					this.RecurringAppointmentRoots.Remove( value );
				else if ( value.IsMultiDay )
					this.MultiDayAppointments.Remove( value );

				if ( this.pendingVariances != null )
				{
					int index = this.pendingVariances.IndexOf( value );
					if ( index >= 0 )
						this.pendingVariances.RemoveAt( index );
				}

				this.CollectionChanged( );

				UltraCalendarInfo c = CalendarInfo;
				bool is_synchronizing_with_data_source = c != null && c.DataBindingsForAppointments.IsSynchronizingWithDataSource;
				if ( !is_synchronizing_with_data_source && updateDataBindings )
					if ( CalendarInfo != null && this.CalendarInfo.DataBindingsForAppointments.BindingList != null )
						this.RemoveAppointmentFromDataSource( value );
			}
			finally
			{
				// Reset in finally so a failed removal does not leave the flag set.
				value.IsBeingRemoved = false;
			}
		}

		/// <summary>
		/// Raises a notification without an item change behind it.
		/// </summary>
		internal void InternalNotifyPropChange( PropertyIds propId )
		{
			base.NotifyPropChange( propId );
		}
	}
}
