using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region VariancesCollection

	/// <summary>
	/// The occurrences of a recurring series that differ from it; each stands for the occurrence of
	/// the date of its <see cref="Appointment.OriginalStartDateTime"/>.
	/// </summary>
	[Serializable]
	public class VariancesCollection : SubObjectsCollectionBase, ISerializable, IEnumerable<Appointment>
	{
		#region Private Members

		private AppointmentRecurrence recurrence = null;
		private int version = 0;

		#endregion // Private Members

		#region Constructors

		internal VariancesCollection( AppointmentRecurrence recurrence )
		{
			this.recurrence = recurrence;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected VariancesCollection( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				Appointment variance = Utils.DeserializeProperty( enumerator.Current, typeof( Appointment ), null ) as Appointment;
				if ( variance == null )
				{
					Debug.Assert( false, "Invalid entry in VariancesCollection de-serialization ctor" );
					continue;
				}

				this.InternalAdd( variance );
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.Count; i++ )
				Utils.SerializeProperty( info, "Variance" + i.ToString( ), this[i] );
		}

		#endregion // ISerializable

		#region Indexers

		/// <summary>
		/// Returns the variance at the index.
		/// </summary>
		public Appointment this[ int index ]
		{
			get { return (Appointment)this.GetItem( index ); }
		}

		/// <summary>
		/// Returns the variance of the occurrence of the date, or null.
		/// </summary>
		public Appointment this[ DateTime date ]
		{
			get
			{
				date = date.Date;
				for ( int i = 0; i < this.Count; i++ )
				{
					Appointment variance = this[i];
					if ( variance.OriginalStartDateTime.Date == date )
						return variance;
				}

				return null;
			}
		}

		#endregion // Indexers

		#region Methods

		/// <summary>
		/// Adds a variance; an occurrence of the same date may have only one.
		/// </summary>
		public void Add( Appointment variance )
		{
			if ( variance == null )
				throw new ArgumentNullException( "variance" );

			if ( variance.IsRecurringAppointmentRoot )
				throw new ArgumentException( SR.GetString( "LE_Variance_IsRoot" ), "variance" );

			if ( this.Contains( variance ) )
				return;

			if ( this[ variance.OriginalStartDateTime ] != null )
				throw new ArgumentException( SR.GetString( "LE_Variance_DateExists" ), "variance" );

			this.InternalAdd( variance );

			if ( this.recurrence != null && this.recurrence.RootAppointment != null && variance.RecurringAppointmentRoot == null )
				variance.SetRecurringAppointmentRoot( this.recurrence.RootAppointment );

			this.Changed( );
		}

		/// <summary>
		/// Removes the variance; returns whether it was in the collection.
		/// </summary>
		public bool Remove( Appointment variance )
		{
			if ( variance == null || ! this.Contains( variance ) )
				return false;

			this.InternalRemove( variance );
			this.Changed( );
			return true;
		}

		/// <summary>
		/// Removes the variance of the occurrence of the date, and returns it; null when there is none.
		/// </summary>
		public Appointment Remove( DateTime date )
		{
			Appointment variance = this[ date ];
			if ( variance != null )
				this.Remove( variance );

			return variance;
		}

		/// <summary>
		/// Removes the variance at the index.
		/// </summary>
		public void RemoveAt( int index )
		{
			this.Remove( this[ index ] );
		}

		/// <summary>
		/// Removes every variance.
		/// </summary>
		public void Clear( )
		{
			if ( this.Count == 0 )
				return;

			this.InternalClear( );
			this.Changed( );
		}

		/// <summary>
		/// Returns an enumerator of the variances.
		/// </summary>
		public new IEnumerator<Appointment> GetEnumerator( )
		{
			for ( int i = 0; i < this.Count; i++ )
				yield return this[i];
		}

		IEnumerator<Appointment> IEnumerable<Appointment>.GetEnumerator( )
		{
			return this.GetEnumerator( );
		}

		/// <summary>
		/// Variances may be added and removed.
		/// </summary>
		public override bool IsReadOnly
		{
			get { return false; }
		}

		#endregion // Methods

		#region Internal

		internal void InitRecurrence( AppointmentRecurrence recurrence )
		{
			this.recurrence = recurrence;
		}

		/// <summary>
		/// Joins every variance to the root of the series.
		/// </summary>
		internal void InitRootAppointment( Appointment root )
		{
			for ( int i = 0; i < this.Count; i++ )
				this[i].SetRecurringAppointmentRoot( root );
		}

		internal int Version
		{
			get { return this.version; }
		}

		internal void BumpVersion( )
		{
			this.version++;
		}

		private void Changed( )
		{
			if ( this.recurrence != null )
				this.recurrence.BumpVariancesVersion( );
			else
				this.BumpVersion( );

			this.NotifyPropChange( PropertyIds.Recurrence );
		}

		#endregion // Internal
	}

	#endregion // VariancesCollection
}
