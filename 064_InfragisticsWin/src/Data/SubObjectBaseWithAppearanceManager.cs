using System;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win
{
	/// <summary>
	/// A sub object whose appearances an <see cref="AppearancesManager"/> holds, one slot a property id of
	/// <see cref="AppearanceManagerPropIds"/>, in that order. A change of a slot is reported under its id; the
	/// appearances are saved and restored under the ids' names.
	/// </summary>
	[Serializable]
	public abstract class SubObjectBaseWithAppearanceManager : SubObjectBase, ISerializable
	{
		private AppearancesManager appearanceManager;
		private AppearancesCollection initialAppearances;

		protected SubObjectBaseWithAppearanceManager( AppearancesCollection appearances )
		{
			this.initialAppearances = appearances;
		}

		/// <summary>Restores the appearances saved by <see cref="GetObjectData"/>.</summary>
		protected SubObjectBaseWithAppearanceManager( SerializationInfo info, StreamingContext context )
		{
			Enum[] ids = this.AppearanceManagerPropIds;

			foreach ( SerializationEntry entry in info )
			{
				int index = Array.FindIndex( ids, id => id.ToString( ) == entry.Name );
				if ( index >= 0 )
					this.AppearanceManager.SetAppearance( index, Utils.DeserializeObjectProperty( entry ) as AppearanceBase );
			}
		}

		/// <summary>The property ids of the appearance slots, in slot order.</summary>
		protected abstract Enum[] AppearanceManagerPropIds { get; }

		/// <summary>The appearance slots, made on first use.</summary>
		protected AppearancesManager AppearanceManager
		{
			get
			{
				if ( this.appearanceManager == null )
				{
					this.appearanceManager = new AppearancesManager( this.AppearanceManagerPropIds );
					this.appearanceManager.Appearances = this.initialAppearances;
					this.appearanceManager.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.appearanceManager;
			}
		}

		/// <summary>The collection of named appearances the slots may hold.</summary>
		protected AppearancesCollection appearances
		{
			get { return this.appearanceManager != null ? this.appearanceManager.Appearances : this.initialAppearances; }
		}

		/// <summary>Writes the appearance of each slot that sets anything.</summary>
		protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Enum[] ids = this.AppearanceManagerPropIds;

			for ( int i = 0; i < ids.Length; i++ )
			{
				if ( this.AppearanceManager.ShouldSerializeAppearance( i ) )
					Utils.SerializeObjectProperty( info, ids[i].ToString( ), this.AppearanceManager.GetAppearance( i ) );
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			this.GetObjectData( info, context );
		}

		/// <summary>Empties every slot.</summary>
		public virtual void Reset( )
		{
			for ( int i = 0; i < this.AppearanceManagerPropIds.Length; i++ )
				this.AppearanceManager.ResetAppearance( i );
		}

		/// <summary>True when some slot's appearance sets anything.</summary>
		public virtual bool ShouldSerialize( )
		{
			for ( int i = 0; i < this.AppearanceManagerPropIds.Length; i++ )
			{
				if ( this.AppearanceManager.ShouldSerializeAppearance( i ) )
					return true;
			}

			return false;
		}

		/// <summary>A change of a slot is reported under the slot's id.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			if ( propChange.Source == this.appearanceManager && propChange.PropId is Enum )
				this.NotifyPropChange( (Enum)propChange.PropId, propChange.Trigger );
			else
				base.OnSubObjectPropChanged( propChange );
		}

		protected override void OnDispose( )
		{
			if ( this.appearanceManager != null )
			{
				this.appearanceManager.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearanceManager.Dispose( );
			}

			base.OnDispose( );
		}
	}
}
