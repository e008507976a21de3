using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region AppointmentsSubsetCollection

	/// <summary>
	/// The appointments, and occurrences of recurring appointments, of an UltraCalendarInfo that fall
	/// within a range of dates, in order; the subset follows the changes of the calendar's appointments.
	/// </summary>
	public class AppointmentsSubsetCollection : SubObjectsCollectionBase
	{
		#region Member Variables

		private UltraCalendarInfo owningCalendarInfo = null;
		private int initialCapacity = 30;

		private DateTime subsetStartDateTime;
		private DateTime subsetEndDateTime;
		private bool includeHidden;
		private bool includeVisibleOwners;
		private bool includeNonVisibleOwners;
		private Owner[] specificOwners;
		private bool adjustAllDayEvents;

		private int appointmentsVersion = 0;
		private int ownersVisibilityVersion = 0;
		private int logicalDayVersion;
		private bool populated = false;

		#endregion // Member Variables

		#region Constructors

		internal AppointmentsSubsetCollection( UltraCalendarInfo owningCalendarInfo, DateTime subsetStartDateTime, DateTime subsetEndDateTime, bool includeHidden )
			: this( owningCalendarInfo, subsetStartDateTime, subsetEndDateTime, includeHidden, true, false, null )
		{
		}

		internal AppointmentsSubsetCollection( UltraCalendarInfo owningCalendarInfo, DateTime subsetStartDateTime, DateTime subsetEndDateTime, bool includeHidden,
			bool includeVisibleOwners, bool includeNonVisibleOwners, Owner[] specificOwners )
			: this( owningCalendarInfo, subsetStartDateTime, subsetEndDateTime, includeHidden, includeVisibleOwners, includeNonVisibleOwners, specificOwners, true )
		{
		}

		internal AppointmentsSubsetCollection( UltraCalendarInfo owningCalendarInfo, DateTime subsetStartDateTime, DateTime subsetEndDateTime, bool includeHidden,
			bool includeVisibleOwners, bool includeNonVisibleOwners, Owner[] specificOwners, bool adjustAllDayEvents )
		{
			this.owningCalendarInfo = owningCalendarInfo;
			this.subsetStartDateTime = subsetStartDateTime;
			this.subsetEndDateTime = subsetEndDateTime;
			this.includeHidden = includeHidden;
			this.includeVisibleOwners = includeVisibleOwners;
			this.includeNonVisibleOwners = includeNonVisibleOwners;
			this.specificOwners = specificOwners;
			this.adjustAllDayEvents = adjustAllDayEvents;
			this.logicalDayVersion = owningCalendarInfo != null ? owningCalendarInfo.LogicalDayVersion : 0;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Returns the number of appointments in the range.
		/// </summary>
		public override int Count
		{
			get
			{
				this.VerifyCollectionIsUpToDate( );
				return base.Count;
			}
		}

		/// <summary>
		/// Returns the appointment at the index.
		/// </summary>
		public Appointment this[ int index ]
		{
			get
			{
				this.VerifyCollectionIsUpToDate( );
				return (Appointment)this.GetItem( index );
			}
		}

		/// <summary>
		/// The logical day settings that the subset was built for.
		/// </summary>
		internal int LogicalDayVersion
		{
			get { return this.logicalDayVersion; }
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false ) ]
		protected override int InitialCapacity
		{
			get { return this.initialCapacity; }
		}

		/// <summary>
		/// The subset is read only.
		/// </summary>
		public override bool IsReadOnly
		{
			get { return true; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the appointments in the range as an array.
		/// </summary>
		public override object[] All
		{
			get
			{
				this.VerifyCollectionIsUpToDate( );
				return base.All;
			}
			set
			{
				throw new NotSupportedException( );
			}
		}

		protected override object[] CreateArray( )
		{
			return new Appointment[ this.Count ];
		}

		/// <summary>
		/// Returns the index of the appointment in the subset.
		/// </summary>
		public override int IndexOf( object obj )
		{
			this.VerifyCollectionIsUpToDate( );
			return this.List.IndexOf( obj );
		}

		/// <summary>
		/// Returns an enumerator of the appointments in the range.
		/// </summary>
		public new AppointmentEnumerator GetEnumerator( )
		{
			this.VerifyCollectionIsUpToDate( );
			return new AppointmentEnumerator( this );
		}

		/// <summary>
		/// Copies the appointments to the array.
		/// </summary>
		public void CopyTo( Appointment[] array, int index )
		{
			this.VerifyCollectionIsUpToDate( );
			base.CopyTo( array, index );
		}

		/// <summary>
		/// Rebuilds the subset when the calendar's appointments, or the visibility of its owners, changed.
		/// </summary>
		private void VerifyCollectionIsUpToDate( )
		{
			UltraCalendarInfo calendarInfo = this.owningCalendarInfo;
			if ( calendarInfo == null )
				return;

			AppointmentsCollection appointments = calendarInfo.Appointments;
			if ( this.populated &&
				this.appointmentsVersion == appointments.Version &&
				( this.specificOwners != null || this.ownersVisibilityVersion == calendarInfo.Owners.VersionOwnerVisibility ) )
				return;

			this.populated = true;
			this.appointmentsVersion = appointments.Version;
			this.ownersVisibilityVersion = calendarInfo.Owners.VersionOwnerVisibility;
			this.InternalClear( );

			Owner[] owners = this.specificOwners;
			if ( owners == null && ! ( this.includeVisibleOwners && this.includeNonVisibleOwners ) )
				owners = calendarInfo.Owners.CreateArray( this.includeVisibleOwners, this.includeNonVisibleOwners );

			ArrayList list = new ArrayList( );
			appointments.PopulateSubsetListHelper( owners, list, this.subsetStartDateTime, this.subsetEndDateTime, this.adjustAllDayEvents );

			for ( int i = 0; i < list.Count; i++ )
			{
				Appointment appointment = (Appointment)list[i];
				if ( this.includeHidden || appointment.Visible )
					this.InternalAdd( appointment );
			}
		}

		#endregion // Methods
	}

	#endregion // AppointmentsSubsetCollection

	#region AppointmentEnumerator

	/// <summary>
	/// An enumerator of a collection of appointments.
	/// </summary>
	public class AppointmentEnumerator : DisposableObjectEnumeratorBase
	{
		internal AppointmentEnumerator( DisposableObjectCollectionBase appointments ) : base( appointments )
		{
		}

		/// <summary>
		/// Returns the current appointment.
		/// </summary>
		public new Appointment Current
		{
			get { return (Appointment)( (IEnumerator)this ).Current; }
		}
	}

	#endregion // AppointmentEnumerator
}
