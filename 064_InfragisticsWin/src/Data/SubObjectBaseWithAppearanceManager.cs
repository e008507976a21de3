using System;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win
{
	/// <summary>
	/// A sub object whose appearances are held by an appearance manager: one holder a slot, the slots in the order
	/// of <see cref="AppearanceManagerPropIds"/>. A change to the appearance of a slot is reported under the slot's
	/// property id; the appearances are saved and restored under the ids' names.
	/// </summary>
	[Serializable]
	public abstract class SubObjectBaseWithAppearanceManager : SubObjectBase, ISerializable
	{
		/// <summary>The collection the named appearances of the slots come from.</summary>
		protected AppearancesCollection appearances;

		private SubObjectAppearanceManager appearanceManager;

		protected SubObjectBaseWithAppearanceManager( AppearancesCollection appearances )
		{
			this.appearances = appearances;
		}

		/// <summary>Restores the appearances saved by <see cref="GetObjectData"/>.</summary>
		protected SubObjectBaseWithAppearanceManager( SerializationInfo info, StreamingContext context )
		{
			Enum[] ids = this.AppearanceManagerPropIds;

			foreach ( SerializationEntry entry in info )
			{
				int index = Array.FindIndex( ids, id => id.ToString( ) == entry.Name );
				if ( index >= 0 )
					this.AppearanceManager.SetHolder( index, (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null ) );
			}
		}

		/// <summary>The property ids of the appearance slots, in slot order.</summary>
		protected abstract Enum[] AppearanceManagerPropIds { get; }

		/// <summary>The holders of the appearance slots.</summary>
		protected SubObjectAppearanceManager AppearanceManager
		{
			get
			{
				if ( this.appearanceManager == null )
					this.appearanceManager = new SubObjectAppearanceManager( this );

				return this.appearanceManager;
			}
		}

		/// <summary>Writes the appearance of each slot that has one worth saving.</summary>
		protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Enum[] ids = this.AppearanceManagerPropIds;

			for ( int i = 0; i < ids.Length; i++ )
			{
				if ( this.AppearanceManager.ShouldSerializeAppearance( i ) )
					Utils.SerializeProperty( info, ids[i].ToString( ), this.AppearanceManager.GetHolder( i ) );
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.GetObjectData( info, context );
		}

		/// <summary>Lets go of the appearances of all slots.</summary>
		public virtual void Reset( )
		{
			for ( int i = 0; i < this.AppearanceManagerPropIds.Length; i++ )
				this.AppearanceManager.ResetAppearance( i );
		}

		/// <summary>True when some slot has an appearance worth saving.</summary>
		public virtual bool ShouldSerialize( )
		{
			for ( int i = 0; i < this.AppearanceManagerPropIds.Length; i++ )
			{
				if ( this.AppearanceManager.ShouldSerializeAppearance( i ) )
					return true;
			}

			return false;
		}

		/// <summary>A change of a slot's holder is reported under the slot's property id.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			int index = this.appearanceManager != null ? this.appearanceManager.IndexOf( propChange.Source ) : -1;

			if ( index >= 0 )
				this.NotifyPropChange( this.AppearanceManagerPropIds[index], propChange );
			else
				base.OnSubObjectPropChanged( propChange );
		}

		protected override void OnDispose( )
		{
			if ( this.appearanceManager != null )
				this.appearanceManager.Dispose( );

			base.OnDispose( );
		}

		/// <summary>The appearance holders of a <see cref="SubObjectBaseWithAppearanceManager"/>, created on first use.</summary>
		public class SubObjectAppearanceManager
		{
			private readonly SubObjectBaseWithAppearanceManager owner;
			private AppearanceHolder[] holders;

			internal SubObjectAppearanceManager( SubObjectBaseWithAppearanceManager owner )
			{
				this.owner = owner;
				this.holders = new AppearanceHolder[owner.AppearanceManagerPropIds.Length];
			}

			/// <summary>The collection named appearances come from; set, it is handed to every holder.</summary>
			public AppearancesCollection Appearances
			{
				get { return this.owner.appearances; }
				set
				{
					this.owner.appearances = value;

					foreach ( AppearanceHolder holder in this.holders )
					{
						if ( holder != null )
							holder.Collection = value;
					}
				}
			}

			internal AppearanceHolder GetHolder( int index )
			{
				if ( this.holders[index] == null )
					this.SetHolder( index, new AppearanceHolder( ) );

				return this.holders[index];
			}

			internal void SetHolder( int index, AppearanceHolder holder )
			{
				if ( this.holders[index] != null )
					this.holders[index].SubObjectPropChanged -= this.owner.SubObjectPropChangeHandler;

				this.holders[index] = holder;

				if ( holder != null )
				{
					holder.Collection = this.owner.appearances;
					holder.SubObjectPropChanged += this.owner.SubObjectPropChangeHandler;
				}
			}

			internal int IndexOf( object source )
			{
				if ( source == null )
					return -1;

				for ( int i = 0; i < this.holders.Length; i++ )
				{
					if ( this.holders[i] != null && ( this.holders[i] == source || this.holders[i].RootAppearance == source ) )
						return i;
				}

				return -1;
			}

			/// <summary>The slot's appearance, created on first use.</summary>
			public AppearanceBase GetAppearance( int index )
			{
				return this.GetHolder( index ).Appearance;
			}

			public void SetAppearance( int index, AppearanceBase appearance )
			{
				this.GetHolder( index ).Appearance = appearance;
			}

			public bool HasAppearance( int index )
			{
				return this.holders[index] != null && this.holders[index].HasAppearance;
			}

			public bool ShouldSerializeAppearance( int index )
			{
				return this.holders[index] != null && this.holders[index].ShouldSerialize( );
			}

			public void ResetAppearance( int index )
			{
				if ( this.HasAppearance( index ) )
				{
					this.holders[index].Reset( );
					this.owner.NotifyPropChange( this.owner.AppearanceManagerPropIds[index] );
				}
			}

			internal void Dispose( )
			{
				for ( int i = 0; i < this.holders.Length; i++ )
					this.SetHolder( i, null );
			}
		}
	}
}
