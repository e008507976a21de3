using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region DayOfWeekSettingsCollection

	/// <summary>
	/// The settings of an owner for each day of the week, indexed by System.DayOfWeek; a day's settings
	/// are created when they are first asked for.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class DayOfWeekSettingsCollection : DisposableObjectCollectionBase, ISerializable
	{
		#region Private Members

		private const int NumberOfDays = 7;
		private Owner owner = null;
		private DayOfWeekSettings[] days = new DayOfWeekSettings[ NumberOfDays ];

		#endregion // Private Members

		#region Constructors

		internal DayOfWeekSettingsCollection( Owner owner )
		{
			this.owner = owner;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected DayOfWeekSettingsCollection( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				DayOfWeekSettings settings = Utils.DeserializeProperty( entry, typeof( DayOfWeekSettings ), null ) as DayOfWeekSettings;
				if ( settings == null )
				{
					Debug.Assert( false, "Invalid entry in DayOfWeekSettingsCollection de-serialization ctor" );
					continue;
				}

				this.SetItem( settings );
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < NumberOfDays; i++ )
			{
				DayOfWeekSettings settings = this.days[i];
				if ( settings != null && settings.ShouldSerialize( ) )
					Utils.SerializeProperty( info, ( (System.DayOfWeek)i ).ToString( ), settings );
			}
		}

		#endregion // ISerializable

		#region Indexer

		/// <summary>
		/// Returns the settings of the specified day of the week.
		/// </summary>
		public DayOfWeekSettings this[ System.DayOfWeek dayOfWeek ]
		{
			get
			{
				int index = (int)dayOfWeek;
				if ( this.days[ index ] == null )
					this.SetItem( new DayOfWeekSettings( this.owner, dayOfWeek ) );

				return this.days[ index ];
			}
		}

		#endregion // Indexer

		#region Methods

		private void SetItem( DayOfWeekSettings settings )
		{
			int index = (int)settings.DayOfTheWeek;
			this.days[ index ] = settings;
			settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			// the list holds the created days in day order
			this.List.Clear( );
			for ( int i = 0; i < NumberOfDays; i++ )
			{
				if ( this.days[i] != null )
					this.List.Add( this.days[i] );
			}
		}

		internal void InitOwner( Owner owner )
		{
			this.owner = owner;

			for ( int i = 0; i < NumberOfDays; i++ )
			{
				if ( this.days[i] != null )
					this.days[i].InitOwner( owner );
			}
		}

		/// <summary>
		/// Returns whether the settings of any day differ from their defaults.
		/// </summary>
		public bool ShouldSerialize( )
		{
			for ( int i = 0; i < NumberOfDays; i++ )
			{
				if ( this.days[i] != null && this.days[i].ShouldSerialize( ) )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Resets the settings of every day.
		/// </summary>
		public void Reset( )
		{
			for ( int i = 0; i < NumberOfDays; i++ )
			{
				if ( this.days[i] != null )
					this.days[i].Reset( );
			}
		}

		/// <summary>
		/// Returns an enumerator of the days whose settings exist.
		/// </summary>
		public new DayOfWeekSettingsEnumerator GetEnumerator( )
		{
			return new DayOfWeekSettingsEnumerator( this );
		}

		/// <summary>
		/// The collection can't be changed from outside.
		/// </summary>
		public override bool IsReadOnly
		{
			get { return true; }
		}

		/// <summary>
		/// Passes on a change of a day's settings.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.DaysOfWeek, propChange );
		}

		#endregion // Methods
	}

	#endregion // DayOfWeekSettingsCollection
}
