using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared.Serialization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Class that is used to serialize Owner.TimeSlotSettings.
	/// </summary>
	[Serializable()]
	internal class OwnerTimeSlotSettingsSerializer : ISerializable
	{
		#region Constructor

		/// <summary>
		/// Captures only the collections the owner reports as non-default. The others stay null, so
		/// GetObjectData writes no entry for them and they come back null after loading. A null
		/// owner throws before any field is touched.
		/// </summary>
		internal OwnerTimeSlotSettingsSerializer(Owner owner)
		{
			if (null == owner)
				throw new ArgumentNullException("owner");

			this.dateSettings = owner.ShouldSerializeDateSettings()
				? owner.DateSettings : null;

			this.dayOfWeekSettings = owner.ShouldSerializeDayOfWeekSettings()
				? owner.DayOfWeekSettings : null;


			this.recurringDateSettings = owner.ShouldSerializeRecurringDateSettings()
				? owner.RecurringDateSettings : null;
		}
		#endregion Constructor

		// These properties are only used to serialize the settings.
		// 
		
		
		#region DateSettings

		private OwnerDateSettingsCollection dateSettings = null; 

		public OwnerDateSettingsCollection DateSettings
		{
			get
			{
				return this.dateSettings;
			}
		}

		#endregion //DateSettings

		#region DayOfWeekSettings

		private DayOfWeekSettingsCollection dayOfWeekSettings = null; 

		public DayOfWeekSettingsCollection DayOfWeekSettings
		{
			get
			{
				return this.dayOfWeekSettings;
			}
		}

		#endregion //DayOfWeekSettings

		#region RecurringDateSettings

		private OwnerRecurringDateSettingsCollection recurringDateSettings = null;

		public OwnerRecurringDateSettingsCollection RecurringDateSettings
		{
			get
			{
				return this.recurringDateSettings;
			}
		}

		#endregion //RecurringDateSettings

		#region Deserialization constructor

		/// <summary>
		/// Used for de-serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected OwnerTimeSlotSettingsSerializer( SerializationInfo info, StreamingContext context )
		{
			// Iterate through all the serialized entries and de-serialize them.
			//
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();
			// Entry names must match the names written in GetObjectData. Any other name falls
			// through the switch and is ignored, so a missing entry simply leaves its field null.
			while ( infoEnum.MoveNext( ) )
			{
				SerializationEntry entry = infoEnum.Current;

				// Only properties that are not the default values exist in the 
				// serialized objects, since those that have default values
				// are ignored during serialization. Therefore, either the
				// property deserialization methods will provide the
				// values from the 'info' parameter if they exist there or the
				// constructor in the base subclass has already initialized the
				// member variables with proper default values.
				//

				switch ( entry.Name )
				{
					case "DateSettings":
						this.dateSettings = (OwnerDateSettingsCollection)Utils.DeserializeProperty(entry, typeof(OwnerDateSettingsCollection), this.dateSettings);
						break;

					case "DayOfWeekSettings":
						this.dayOfWeekSettings = (DayOfWeekSettingsCollection)Utils.DeserializeProperty( entry, typeof(DayOfWeekSettingsCollection), this.dayOfWeekSettings );
						break;

					case "RecurringDateSettings":
						this.recurringDateSettings = (OwnerRecurringDateSettingsCollection)Utils.DeserializeProperty(entry, typeof(OwnerRecurringDateSettingsCollection), this.recurringDateSettings);
						break;
				}
			}
			// We don't have a tag that we need to de-serialize since this class doesn't have one.
			//
		}
		#endregion //Deserialization constructor

		#region ISerializable Members

		/// <summary>
		/// Null collections are skipped, so a round trip keeps "not set" as null rather than
		/// turning it into an empty collection.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( null != this.dateSettings )
				Utils.SerializeProperty( info, "DateSettings", this.dateSettings);

			if ( null != this.dayOfWeekSettings )
				Utils.SerializeProperty( info, "DayOfWeekSettings", this.dayOfWeekSettings );

			if ( null != this.recurringDateSettings )
				Utils.SerializeProperty(info, "RecurringDateSettings", this.recurringDateSettings);
		}

		#endregion
	}

	/// <summary>
	/// Class that holds the owner's default appointment related settings.
	/// </summary>
	[Serializable]
	public class OwnerTimeSlotSettings : TimeSlotSettings
	{
		#region Constructor

		internal OwnerTimeSlotSettings()
			: base( )
		{
		}
		#endregion //Constructor

		#region Base Class Implementaions

		#region TimeRangeAppearances

		/// <summary>
		/// Created lazily by the getter. Null means the collection was never asked for, or was
		/// reset since.
		/// </summary>
		private TimeRangeAppearancesCollection timeRangeAppearances = null;

		/// <summary>
		/// <p class="type">(<b>IMPORTANT!</b> - Like all framework collection classes, you should not attempt to edit or remove data from any collection that is directly returned from a property. If you wish to do such actions with a collection you should first use the collection to create a new independent collection before manipulating its data.)</p>
		/// <p>Collection of <seealso cref="TimeRangeAppearance"/> objects to be used to apply custom appearances within the time slots. <see cref="TimeRangeAppearance"/> from this collection don't have a matching date or week day and are applicable for each and every day of ALL time slots even if they are overridden in any of the <see cref="DateSettings"/> or <see cref="CalendarDateSettingsCollection"/>.</p>
		/// </summary>
		public TimeRangeAppearancesCollection TimeRangeAppearances
		{
			get
			{
				if ( null == this.timeRangeAppearances )
				{
					this.timeRangeAppearances = new TimeRangeAppearancesCollection( );
					// Hooked so changes inside the appearances reach OnSubObjectPropChanged. Every
					// path that drops this collection must unhook it again, as
					// ResetTimeRangeAppearances does.
					this.timeRangeAppearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.timeRangeAppearances;
			}
		}

		/// <summary>
		/// A collection that was created but is empty still counts as default, so it is neither
		/// serialized nor used when resolving appearances.
		/// </summary>
		internal bool ShouldSerializeTimeRangeAppearances( )
		{
			return null != this.timeRangeAppearances && this.timeRangeAppearances.Count > 0;
		}

		/// <summary>
		/// Resets the TimeRangeAppearances property to its default value.
		/// </summary>
		internal void ResetTimeRangeAppearances( )
		{
			if ( null != this.timeRangeAppearances )
			{
				// Disposed, unhooked and dropped. The next getter call builds a fresh, empty
				// collection.
				this.timeRangeAppearances.Dispose( );
				this.timeRangeAppearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.timeRangeAppearances = null;
			}
		}

		#endregion // TimeRangeAppearances

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called whenever a property of a sub object changes.
		/// </summary>
		/// <param name="propChange"><see cref="PropChangeInfo"/> describing the property change.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// Let the notification go through to our subscribers
			//
			if (propChange.Source == this.timeRangeAppearances)
				this.NotifyPropChange(PropertyIds.TimeRangeAppearances, propChange);
			else
				base.OnSubObjectPropChanged( propChange );
		}

		#endregion OnSubObjectPropChanged

		#region OnDispose

		/// <summary>
		/// Called when the object is being disposed.
		/// </summary>
		protected override void OnDispose( )
		{
			// The appearances are released before the base class tears down its own state.
			this.ResetTimeRangeAppearances( );

			base.OnDispose( );
		}
		#endregion //OnDispose

		#region ResolveTimeSlotAppearance

		internal void ResolveTimeSlotAppearance( ref TimeSpan timeSlotStart, ref TimeSpan timeSlotEnd, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Checks the field through ShouldSerializeTimeRangeAppearances instead of calling the
			// getter, so resolving never allocates an empty collection. Nothing is touched when
			// the collection is null or empty.
			TimeRangeAppearancesCollection tra = this.ShouldSerializeTimeRangeAppearances( ) ? this.TimeRangeAppearances : null;
			if ( null == tra )
				return;

			// All four arguments are passed by ref to each range in collection order, so every
			// range sees whatever the earlier ones left in them.
			foreach ( TimeRangeAppearance timeRangeApp in tra )
			{
				timeRangeApp.ResolveAppearance( ref timeSlotStart, ref timeSlotEnd, ref appearance, ref requestedProps );
			}
		}

		#endregion // ResolveTimeSlotAppearance
		
		#region ShouldSerialize

		/// <summary>
		/// Determines whether any of the object's properties are non-default and need to be serialized.
		/// </summary>
		/// <returns>True if any properties are non-default and need to be serialized. Otherwise returns false.</returns>
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize( ) || this.ShouldSerializeTimeRangeAppearances( );
		}
		#endregion //ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all non-default properties to their default values.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			this.ResetTimeRangeAppearances( );
		}
		#endregion //Reset

		#region Deserialization constructor

		/// <summary>
		/// Used for de-serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected OwnerTimeSlotSettings( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
			// Iterate through all the serialized entries and de-serialize them.
			//
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();
			while ( infoEnum.MoveNext( ) )
			{
				SerializationEntry entry = infoEnum.Current;

				// Only properties that are not the default values exist in the 
				// serialized objects, since those that have default values
				// are ignored during serialization. Therefore, either the
				// property deserialization methods will provide the
				// values from the 'info' parameter if they exist there or the
				// constructor in the base subclass has already initialized the
				// member variables with proper default values.
				//

				switch ( entry.Name )
				{
					// This name must match the one GetObjectData writes. The base constructor has
					// already read its own entries from the same info.
					case "TimeRangeAppearances":
						this.timeRangeAppearances = (TimeRangeAppearancesCollection)Utils.DeserializeProperty(
							entry, typeof( TimeRangeAppearancesCollection ), this.timeRangeAppearances );
						if ( null != this.timeRangeAppearances )
							this.timeRangeAppearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;
				}
			}
		}
		#endregion //Deserialization constructor

		#region GetObjectData

		internal override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Same test as ShouldSerializeTimeRangeAppearances. An empty collection writes nothing
			// and therefore loads back as null.
			if ( null != this.timeRangeAppearances && this.timeRangeAppearances.Count > 0 )
				Utils.SerializeProperty( info, "TimeRangeAppearances", this.timeRangeAppearances );

			// The base class writes into the same info, so its entry names must not collide with
			// "TimeRangeAppearances".
			base.GetObjectData(info, context);
		}

		#endregion //GetObjectData
		#endregion Base Class Implementaions
	}
}
