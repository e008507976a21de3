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
	#region OwnersCollection

	/// <summary>
	/// The owners of an UltraCalendarInfo, keyed by their <see cref="Owner.Key"/>. The unassigned
	/// owner is not in the collection; <see cref="UnassignedOwner"/> returns it.
	/// </summary>
	[Serializable]
	public class OwnersCollection : KeyedSubObjectsCollectionBase, ISerializable, IEnumerable<Owner>
	{
		#region Private Members

		private UltraCalendarInfo owningCalendarInfo = null;
		private Owner unassignedOwner = null;
		private int version = 0;
		private int versionOwnerVisibility = 0;

		#endregion // Private Members

		#region Constructors

		internal OwnersCollection( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected OwnersCollection( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				Owner owner = Utils.DeserializeProperty( enumerator.Current, typeof( Owner ), null ) as Owner;
				if ( owner == null )
				{
					Debug.Assert( false, "Invalid entry in OwnersCollection de-serialization ctor" );
					continue;
				}

				this.AddOwnerHelper( owner );
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.Count; i++ )
				Utils.SerializeProperty( info, "Owner" + i.ToString( ), this[i] );
		}

		#endregion // ISerializable

		#region Indexers

		/// <summary>
		/// Returns the owner at the index.
		/// </summary>
		public Owner this[ int index ]
		{
			get { return (Owner)this.GetItem( index ); }
		}

		/// <summary>
		/// Returns the owner with the key.
		/// </summary>
		public Owner this[ string key ]
		{
			get { return (Owner)this.GetItem( key ); }
		}

		#endregion // Indexers

		#region Public Methods

		/// <summary>
		/// Adds an owner with the specified key and name.
		/// </summary>
		public Owner Add( string key, string name )
		{
			if ( key == null || key.Length == 0 )
				throw new ArgumentException( SR.GetString( "LE_Owner_EmptyKey" ), "key" );

			if ( this.owningCalendarInfo != null && this.owningCalendarInfo.DataBindingsForOwners.BindingList != null )
				throw new NotSupportedException( SR.GetString( "LE_OwnersCollection_Bound" ) );

			Owner owner = new Owner( this.owningCalendarInfo, key, name );
			this.AddOwnerHelper( owner );
			return owner;
		}

		/// <summary>
		/// Removes the owner, and its appointments and notes.
		/// </summary>
		public void Remove( Owner owner )
		{
			if ( owner == null || owner.IsUnassigned || ! this.Contains( owner ) )
				return;

			this.RemoveHelper( owner );
		}

		/// <summary>
		/// Removes every owner.
		/// </summary>
		public void Clear( )
		{
			this.ClearHelper( true );
		}

		/// <summary>
		/// Exchanges the positions of two owners.
		/// </summary>
		public void SwapOwners( Owner owner1, Owner owner2 )
		{
			int index1 = this.IndexOf( owner1 );
			int index2 = this.IndexOf( owner2 );
			if ( index1 < 0 || index2 < 0 || index1 == index2 )
				return;

			this.List[ index1 ] = owner2;
			this.List[ index2 ] = owner1;
			this.BumpVisibilityVersion( );
			this.NotifyPropChange( PropertyIds.Owners );
		}

		/// <summary>
		/// Returns an enumerator of the owners.
		/// </summary>
		public new OwnerEnumerator GetEnumerator( )
		{
			return new OwnerEnumerator( this.List );
		}

		IEnumerator<Owner> IEnumerable<Owner>.GetEnumerator( )
		{
			return this.GetEnumerator( );
		}

		/// <summary>
		/// Owners may be added and removed.
		/// </summary>
		public override bool IsReadOnly
		{
			get { return false; }
		}

		#endregion // Public Methods

		#region Properties

		/// <summary>
		/// Returns the owner of the activities that belong to no owner.
		/// </summary>
		[ Browsable( false ) ]
		public Owner UnassignedOwner
		{
			get
			{
				if ( this.unassignedOwner == null )
				{
					this.unassignedOwner = Owner.CreateUnassignedOwner( this.owningCalendarInfo );
					this.unassignedOwner.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.unassignedOwner;
			}
		}

		/// <summary>
		/// Changes whenever an owner is added, removed or changed.
		/// </summary>
		internal int Version
		{
			get { return this.version; }
		}

		/// <summary>
		/// Changes whenever the set or order of the visible owners may have changed.
		/// </summary>
		internal int VersionOwnerVisibility
		{
			get { return this.versionOwnerVisibility; }
		}

		internal UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}

		#endregion // Properties

		#region Internal Methods

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;

			for ( int i = 0; i < this.Count; i++ )
				this[i].InitCalendarInfo( calendarInfo );

			if ( this.unassignedOwner != null )
				this.unassignedOwner.InitCalendarInfo( calendarInfo );
		}

		internal int AddOwnerHelper( Owner owner )
		{
			if ( owner == null )
				return -1;

			owner.InitCalendarInfo( this.owningCalendarInfo );
			owner.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			int index = this.InternalAdd( owner );

			this.BumpVisibilityVersion( );
			this.NotifyPropChange( PropertyIds.Owner );
			return index;
		}

		internal void RemoveHelper( Owner owner )
		{
			if ( owner == null )
				return;

			// the owner's activities go with it
			if ( this.owningCalendarInfo != null )
			{
				this.owningCalendarInfo.Appointments.RemoveAllAppointmentsForOwnerInternal( owner );
				this.owningCalendarInfo.Notes.RemoveAllNotesForOwnerInternal( owner );
			}

			owner.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.InternalRemove( owner );
			owner.Dispose( );

			this.BumpVisibilityVersion( );
			this.NotifyPropChange( PropertyIds.Owner );
		}

		/// <summary>
		/// Removes every owner; their activities go with them when removeActivities is set.
		/// </summary>
		internal void ClearHelper( bool removeActivities )
		{
			if ( this.Count == 0 )
				return;

			if ( removeActivities && this.owningCalendarInfo != null )
				this.owningCalendarInfo.Appointments.RemoveAllAssignedAppointments( );

			for ( int i = this.Count - 1; i >= 0; i-- )
			{
				Owner owner = this[i];
				owner.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				owner.Dispose( );
			}

			this.InternalClear( );
			this.BumpVisibilityVersion( );
			this.NotifyPropChange( PropertyIds.Owners );
		}

		/// <summary>
		/// Returns the owner whose key, or else whose name, matches (ignoring case).
		/// </summary>
		internal Owner FindOwner( string key, string name )
		{
			if ( ! string.IsNullOrEmpty( key ) && this.Exists( key ) )
				return this[ key ];

			for ( int i = 0; i < this.Count; i++ )
			{
				if ( string.Equals( this[i].Key, key, StringComparison.InvariantCultureIgnoreCase ) )
					return this[i];
			}

			if ( ! string.IsNullOrEmpty( name ) )
			{
				for ( int i = 0; i < this.Count; i++ )
				{
					if ( string.Equals( this[i].Name, name, StringComparison.InvariantCultureIgnoreCase ) )
						return this[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the owners that are visible, not visible, or both, in order.
		/// </summary>
		internal Owner[] CreateArray( bool includeVisibleOwners, bool includeNonVisibleOwners )
		{
			List<Owner> owners = new List<Owner>( this.Count + 1 );

			Owner unassigned = this.UnassignedOwner;
			if ( unassigned.Visible ? includeVisibleOwners : includeNonVisibleOwners )
				owners.Add( unassigned );

			for ( int i = 0; i < this.Count; i++ )
			{
				Owner owner = this[i];
				if ( owner.Visible ? includeVisibleOwners : includeNonVisibleOwners )
					owners.Add( owner );
			}

			return owners.ToArray( );
		}

		internal void DirtyAllOwners( )
		{
			for ( int i = 0; i < this.Count; i++ )
				( (IDataBoundItem)this[i] ).DirtyPropertyCache( );
		}

		internal void BumpVersion( )
		{
			this.version++;
		}

		internal void BumpVisibilityVersion( )
		{
			this.version++;
			this.versionOwnerVisibility++;
		}

		/// <summary>
		/// Returns whether the collection holds owners to save.
		/// </summary>
		internal bool ShouldSerialize( )
		{
			return this.Count > 0 &&
				( this.owningCalendarInfo == null || this.owningCalendarInfo.DataBindingsForOwners.BindingList == null );
		}

		/// <summary>
		/// Fills an empty collection with sample owners, for a view shown in a designer.
		/// </summary>
		internal void InitializeDesignTimeSampleOwners( )
		{
			if ( this.Count > 0 )
				return;

			this.Add( "Owner1", SR.GetString( "Owner_DesignTime_Sample", 1 ) );
			this.Add( "Owner2", SR.GetString( "Owner_DesignTime_Sample", 2 ) );
		}

		/// <summary>
		/// Passes on a change of an owner.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.version++;

			if ( propChange.PropId is PropertyIds && (PropertyIds)propChange.PropId == PropertyIds.Visible )
				this.versionOwnerVisibility++;

			this.NotifyPropChange( PropertyIds.Owner, propChange );
		}

		#endregion // Internal Methods

		#region OwnerEnumerator

		/// <summary>
		/// Enumerates a list of <see cref="Owner"/> objects, either the whole collection or the
		/// visible owners.
		/// </summary>
		public class OwnerEnumerator : IEnumerator<Owner>
		{
			private readonly IList list;
			private int index = -1;

			internal OwnerEnumerator( IList list )
			{
				this.list = list;
			}

			/// <summary>
			/// Returns the owner at the current position.
			/// </summary>
			public Owner Current
			{
				get
				{
					if ( this.index < 0 || this.index >= this.list.Count )
						throw new InvalidOperationException( );

					return (Owner)this.list[ this.index ];
				}
			}

			object IEnumerator.Current
			{
				get { return this.Current; }
			}

			/// <summary>
			/// Moves to the next owner; returns false past the last one.
			/// </summary>
			public bool MoveNext( )
			{
				if ( this.index < this.list.Count )
					this.index++;

				return this.index < this.list.Count;
			}

			/// <summary>
			/// Moves back before the first owner.
			/// </summary>
			public void Reset( )
			{
				this.index = -1;
			}

			/// <summary>
			/// Releases the enumerator.
			/// </summary>
			public void Dispose( )
			{
			}
		}

		#endregion // OwnerEnumerator
	}

	#endregion // OwnersCollection

	#region VisibleOwnersCollection

	/// <summary>
	/// The owners of an UltraCalendarInfo that are shown, in order: the unassigned owner (when visible)
	/// followed by the visible owners of the <see cref="OwnersCollection"/>.
	/// </summary>
	public class VisibleOwnersCollection : IEnumerable<Owner>
	{
		#region Private Members

		private UltraCalendarInfo owningCalendarInfo = null;
		private Owner[] owners = null;
		private int ownersVersion = -1;

		#endregion // Private Members

		#region Constructor

		internal VisibleOwnersCollection( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;
		}

		#endregion // Constructor

		#region Properties

		private Owner[] Owners
		{
			get
			{
				OwnersCollection all = this.owningCalendarInfo.Owners;
				if ( this.owners == null || this.ownersVersion != all.VersionOwnerVisibility )
				{
					// the unassigned owner is shown only when there are no other visible owners
					Owner[] visible = all.CreateArray( true, false );
					if ( visible.Length > 1 && visible[0].IsUnassigned && all.Count > 0 )
					{
						Owner[] withoutUnassigned = new Owner[ visible.Length - 1 ];
						Array.Copy( visible, 1, withoutUnassigned, 0, withoutUnassigned.Length );
						visible = withoutUnassigned;
					}

					this.owners = visible;
					this.ownersVersion = all.VersionOwnerVisibility;
				}

				return this.owners;
			}
		}

		/// <summary>
		/// Returns the number of visible owners.
		/// </summary>
		public int Count
		{
			get { return this.Owners.Length; }
		}

		/// <summary>
		/// Returns the visible owner at the index.
		/// </summary>
		public Owner this[ int index ]
		{
			get { return this.Owners[ index ]; }
		}

		/// <summary>
		/// Changes whenever the visible owners change.
		/// </summary>
		internal int Version
		{
			get { return this.owningCalendarInfo.Owners.VersionOwnerVisibility; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the index of the owner among the visible owners, or -1.
		/// </summary>
		public int IndexOf( Owner owner )
		{
			return Array.IndexOf( this.Owners, owner );
		}

		/// <summary>
		/// Returns an enumerator of the visible owners.
		/// </summary>
		public OwnersCollection.OwnerEnumerator GetEnumerator( )
		{
			return new OwnersCollection.OwnerEnumerator( this.Owners );
		}

		IEnumerator<Owner> IEnumerable<Owner>.GetEnumerator( )
		{
			return this.GetEnumerator( );
		}

		IEnumerator IEnumerable.GetEnumerator( )
		{
			return this.GetEnumerator( );
		}

		#endregion // Methods
	}

	#endregion // VisibleOwnersCollection
}
