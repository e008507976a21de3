using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CalendarLookItemBase

	/// <summary>
	/// The base of the looks of a year, month or week of an UltraCalendarLook: holds their
	/// appearances in the look's appearances collection.
	/// </summary>
	[Serializable]
	public abstract class CalendarLookItemBase : SubObjectBase
	{
		private UltraCalendarLook owningCalendarLook = null;

		internal CalendarLookItemBase( UltraCalendarLook owningCalendarLook )
		{
			this.owningCalendarLook = owningCalendarLook;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected CalendarLookItemBase( )
		{
		}

		/// <summary>
		/// Returns the UltraCalendarLook that the look belongs to.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UltraCalendarLook CalendarLook
		{
			get { return this.owningCalendarLook; }
		}

		internal virtual void InitCalendarLook( UltraCalendarLook calendarLook )
		{
			this.owningCalendarLook = calendarLook;
		}

		/// <summary>
		/// Returns the appearance of the holder, creating the holder when there is none.
		/// </summary>
		protected AppearanceBase GetAppearance( ref AppearanceHolder holder )
		{
			if ( holder == null )
			{
				holder = new AppearanceHolder( );
				holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( this.owningCalendarLook != null )
				holder.Collection = this.owningCalendarLook.Appearances;

			return holder.Appearance;
		}

		/// <summary>
		/// Sets the appearance of the holder and reports the change under the property id.
		/// </summary>
		protected void SetAppearance( ref AppearanceHolder holder, AppearanceBase value, PropertyIds propId )
		{
			if ( HasAppearance( holder ) && value == holder.Appearance )
				return;

			if ( holder == null )
			{
				holder = new AppearanceHolder( );
				holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( this.owningCalendarLook != null )
				holder.Collection = this.owningCalendarLook.Appearances;

			holder.Appearance = value;
			this.NotifyPropChange( propId );
		}

		/// <summary>
		/// Returns whether the holder has an appearance, without creating one.
		/// </summary>
		protected static bool HasAppearance( AppearanceHolder holder )
		{
			return holder != null && holder.HasAppearance;
		}

		/// <summary>
		/// Drops the holder's appearance.
		/// </summary>
		protected void ResetAppearance( ref AppearanceHolder holder, PropertyIds propId )
		{
			if ( holder == null )
				return;

			holder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			holder = null;
			this.NotifyPropChange( propId );
		}

		/// <summary>
		/// Writes the holder when it has an appearance.
		/// </summary>
		protected static void SerializeAppearance( SerializationInfo info, string name, AppearanceHolder holder )
		{
			if ( HasAppearance( holder ) )
				Utils.SerializeProperty( info, name, holder );
		}

		/// <summary>
		/// Reads a holder written by SerializeAppearance.
		/// </summary>
		protected AppearanceHolder DeserializeAppearance( SerializationEntry entry )
		{
			AppearanceHolder holder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
			if ( holder != null )
				holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			return holder;
		}

		/// <summary>
		/// Passes on a change of one of the look's appearances.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Appearance, propChange );
		}
	}

	#endregion // CalendarLookItemBase
}
