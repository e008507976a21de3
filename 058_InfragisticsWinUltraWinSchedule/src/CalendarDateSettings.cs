using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared.Serialization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CalendarDateSettings Class

	/// <summary>
	/// Class that holds date specific settings like enabled state, time slot etc...
	/// </summary>
	[Serializable( )]
	[InfragisticsFeature( Version="10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode" )]
	public class CalendarDateSettings : TimeSlotSettings, ISerializable
	{
		#region Fields


		/// <summary>
		/// Stays MinValue only until the constructor runs. The deserialization path overwrites it
		/// from the "Date" entry.
		/// </summary>
		private DateTime date = DateTime.MinValue;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="date">Date</param>
		public CalendarDateSettings( DateTime date )
		{
			// The time of day is dropped so the value matches the date-only keys the collections
			// use. For example, a date at 14:30 is stored as that same day at 00:00.
			this.date = date.Date;
		}

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Date.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return this.date;
            }
        }

        #endregion // Public Properties

        #region Base class overrides

        #region ToString

        /// <summary>
        /// Overrides ToString to return a string representation of the object.
        /// </summary>
        /// <returns>Returns a string that represents the current <see cref="CalendarDateSettings"/>.</returns>
        public override string ToString( )
        {
            // The result depends on the current culture. The collections also use it as the
            // serialization entry name for each settings object.
            return this.date.ToShortDateString( );
        }

        #endregion ToString
        #endregion // Base class overrides

        #region Deserialization constructor

        /// <summary>
        /// Used for de-serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected CalendarDateSettings(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Iterate through all the serialized entries and de-serialize them.
            //
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();
            while (infoEnum.MoveNext())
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

                switch (entry.Name)
                {
                    case "Date":
                        // The stored value is taken as is. The constructor's time trimming is not
                        // applied on this path.
                        this.date = (DateTime)Utils.DeserializeProperty(entry, typeof(DateTime), this.date);
                        break;
                }
            }

        }
        #endregion //Deserialization constructor	
        
        #region ISerializable Members

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serialize all the property values that rquire persistence.
            //

            Utils.SerializeProperty(info, "Date", this.date);
            // Date is written first and the base class then adds its own entries to the same info.
            // Base entry names must not be "Date".
            base.GetObjectData(info, context);
        }

        #endregion //ISerializable Members	
	}

	#endregion // CalendarDateSettings Class

    #region OwnerDateSettingsCollection Class

    /// <summary>
    /// Specialized collection of <see cref="TimeSlotSettings"/> objects that would be applicable to specific dates.
    /// </summary>
    /// <seealso cref="UltraSchedule.DateSettings"/>
    [Serializable( )]
    public class OwnerDateSettingsCollection : TimeSlotSettingsCollectionBase, IEnumerable<OwnerDateSettings>, ISerializable
    {
        #region Constructor

        internal OwnerDateSettingsCollection(UltraCalendarInfo calendarInfo)
            : base(calendarInfo)
        {
        }
        #endregion //Constructor

        #region Base class overrides

        #region this[DateTime]

        /// <summary>
        /// Returns a <see cref="OwnerDateSettings"/> object for the specified date. Returns null if a day overrides have not been set for the specified date.
        /// </summary>
        public OwnerDateSettings this[DateTime date]
        {
            get
            {
                TimeSlotSettings timeSlotSettings = null;
				
                // Looks up by date.Date, so any time of day on the argument finds that day's
                // entry. A date with no entry gives null instead of throwing.
                this.Dictionary.TryGetValue(date.Date, out timeSlotSettings);
                // Any stored value that is not an OwnerDateSettings is also reported as null.
                return timeSlotSettings as OwnerDateSettings;
            }
        }
        #endregion //this[DateTime]	
    
        #region Add

        /// <summary>
        /// Creates a <see cref="OwnerDateSettings"/> for the specified date and adds it to the collection.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public OwnerDateSettings Add(DateTime date)
        {
            // The date is normalized before it is used both as the dictionary key and as the
            // stored settings' Date, so the two always agree.
            TimeSlotSettings.TrimDate(ref date);

            OwnerDateSettings tss = new OwnerDateSettings(date);

            this.AddHelper(tss, date, true);

            return tss;
        }

        /// <summary>
        /// Add a <see cref="OwnerDateSettings"/> to the collection.
        /// </summary>
        public void Add(OwnerDateSettings dateSettings)
        {
            // The key is taken from dateSettings.Date as is. A null argument throws
            // NullReferenceException here.
            this.AddHelper(dateSettings, dateSettings.Date, true);
        }


        #endregion //Add

        #region Remove

        /// <summary>
        /// Removes the <see cref="OwnerDateSettings"/> for the specified date from the collection.
        /// </summary>
        public void Remove(DateTime date)
        {
            this.RemoveHelper(date, true);
        }

        #endregion //Remove	
	
        #region All

        /// <summary>
        /// Values of all the elements in the collection
        /// </summary>
        public override object[] All
        {
            get
            {
                // Returns an empty array without creating the dictionary.
                if (this.HasDictionaryBeenCreated == false)
                    return new OwnerDateSettings[0];

                Dictionary<DateTime, TimeSlotSettings> dictionary = this.Dictionary;

                if (dictionary.Count > 0)
                {
                    // The values are copied into an OwnerDateSettings array through array
                    // covariance. A stored value of another TimeSlotSettings type makes CopyTo
                    // throw ArrayTypeMismatchException.
                    OwnerDateSettings[] slots = new OwnerDateSettings[dictionary.Count];
                    dictionary.Values.CopyTo(slots, 0);
                    return slots;
                }

                return new OwnerDateSettings[0];
            }
            set
            {
                // The contents can only be changed through Add and Remove.
                throw new NotSupportedException();
            }
        }
		#endregion //All
		#endregion // Base class overrides
        
        #region IEnumerable<OwnerDateSettings> Members

        IEnumerator<OwnerDateSettings> IEnumerable<OwnerDateSettings>.GetEnumerator()
        {
            foreach (TimeSlotSettings timeSlotSettings in 
				this.Dictionary.Values)
            {
                // A value of another type is yielded as null rather than skipped, so callers
                // iterating this collection can receive nulls.
                yield return timeSlotSettings as OwnerDateSettings;
            }
        }

        #endregion

        #region Deserialization constructor

        /// <summary>
        /// Used for de-serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected OwnerDateSettingsCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Iterate through all the serialized entries and de-serialize them.
            //
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();
            while (infoEnum.MoveNext())
            {
                SerializationEntry entry = infoEnum.Current;

                // Dated entries are recognized by the type of their value, not by their name,
                // because their names are culture-dependent short date strings. All other entries
                // go to the switch below.
                if (entry.Value is OwnerDateSettings)
                {
                    OwnerDateSettings dateSettings = Utils.DeserializeProperty(entry, typeof(OwnerDateSettings), null) as OwnerDateSettings;
                    // Passes false where the public Add methods pass true. The date key comes from
                    // the deserialized object's own Date.
                    this.AddHelper(dateSettings, dateSettings.Date, false);
                    continue;
                }

                // Only properties that are not the default values exist in the 
                // serialized objects, since those that have default values
                // are ignored during serialization. Therefore, either the
                // property deserialization methods will provide the
                // values from the 'info' parameter if they exist there or the
                // constructor in the base subclass has already initialized the
                // member variables with proper default values.
                //

                switch (entry.Name)
                {
                    case "Count":
                        // Count only presizes the dictionary. GetObjectData writes Count before
                        // the dated entries, so it normally arrives while the dictionary is still
                        // uncreated. If the dictionary already exists, the capacity is ignored.
                        int count = (int)Utils.DeserializeProperty(entry, typeof(int), 0);

						if ( !this.HasDictionaryBeenCreated )
							dictionary = new Dictionary<DateTime, TimeSlotSettings>( count );
                        break;

                    case "Tag":
                        this.DeserializeTag(entry);
                        break;
                }
            }

        }
        #endregion //Deserialization constructor

        #region ISerializable Members

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            int count = this.Count;

            // Written first so that, on load, it precedes the dated entries and can presize the
            // dictionary.
            Utils.SerializeProperty(info, "Count", count);

            foreach (OwnerDateSettings dateSettings in this)
            {
                // SerializationInfo rejects duplicate names, so every stored date must produce a
                // distinct short date string in the current culture. The loader never reads these
                // names back.
                Utils.SerializeProperty(info, dateSettings.ToString(), dateSettings);
            }

            if (this.ShouldSerializeTag())
                this.SerializeTag(info);
        }

        #endregion
	}

    #endregion // OwnerDateSettingsCollection Class



	#region CalendarDateSettingsCollection Class

	/// <summary>
	/// Specialized collection of <see cref="TimeSlotSettings"/> objects that would be applicable to specific dates.
	/// </summary>
	/// <seealso cref="UltraSchedule.DateSettings"/>
	[Serializable()]
	[InfragisticsFeature( Version="10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode" )]
	public class CalendarDateSettingsCollection : TimeSlotSettingsCollectionBase, IEnumerable<CalendarDateSettings>, ISerializable
	{
		#region Constructor

		internal CalendarDateSettingsCollection( UltraCalendarInfo calendarInfo ) : base( calendarInfo )
		{
		}
		#endregion //Constructor

		#region Base class overrides

		#region this[DateTime]

		/// <summary>
		/// Returns a <see cref="CalendarDateSettings"/> object for the specified date. Returns null if a day overrides have not been set for the specified date.
		/// </summary>
		public CalendarDateSettings this[ DateTime date ]
		{
			get
			{
				TimeSlotSettings timeSlotSettings = null;
				
				this.Dictionary.TryGetValue( date.Date, out timeSlotSettings );
				// As in OwnerDateSettingsCollection, the time of day on the argument is ignored,
				// and a missing date or a value of another type gives null.
				return timeSlotSettings as CalendarDateSettings;
			}
		}
		#endregion //this[DateTime]	
	
		#region Add

		/// <summary>
		/// Creates a <see cref="CalendarDateSettings"/> for the specified date and adds it to the collection.
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		public CalendarDateSettings Add( DateTime date )
		{
			// The date is normalized so the key and the new object's Date agree.
			TimeSlotSettings.TrimDate( ref date );

			CalendarDateSettings tss = new CalendarDateSettings( date );

			this.AddHelper( tss, date, true );

			return tss;
		}

		/// <summary>
		/// Add a <see cref="CalendarDateSettings"/> to the collection.
		/// </summary>
		public void Add( CalendarDateSettings dateSettings )
		{
			// The key is taken from dateSettings.Date untrimmed. A null argument throws
			// NullReferenceException.
			this.AddHelper( dateSettings, dateSettings.Date, true );
		}


		#endregion //Add

		#region Remove

		/// <summary>
		/// Removes the <see cref="CalendarDateSettings"/> for the specified date from the collection.
		/// </summary>
		public void Remove( DateTime date )
		{
			this.RemoveHelper( date, true );
		}

		#endregion //Remove	
	
		#region All

		/// <summary>
		/// Values of all the elements in the collection
		/// </summary>
		public override object[] All
		{
			get
			{
				if ( false == this.HasDictionaryBeenCreated )
					return new CalendarDateSettings[ 0 ];

				Dictionary<DateTime, TimeSlotSettings> dictionary = this.Dictionary;

				if ( dictionary.Count > 0 )
				{
					// Array covariance makes CopyTo throw if any stored value is not a
					// CalendarDateSettings.
					CalendarDateSettings[] slots = new CalendarDateSettings[dictionary.Count];
					dictionary.Values.CopyTo( slots, 0 );
					return slots;
				}

				return new CalendarDateSettings[0];
			}
			set
			{
				throw new NotSupportedException( );
			}
		}
		#endregion //All
		#endregion // Base class overrides
        
        #region IEnumerable<CalendarDateSettings> Members

        IEnumerator<CalendarDateSettings> IEnumerable<CalendarDateSettings>.GetEnumerator( )
		{
			foreach ( TimeSlotSettings timeSlotSettings in  
				this.Dictionary.Values )
			{
				// A value of another type is yielded as null, not skipped.
				yield return timeSlotSettings as CalendarDateSettings;
			}
		}

		#endregion

		#region Deserialization constructor

		/// <summary>
		/// Used for de-serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected CalendarDateSettingsCollection( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
			// Iterate through all the serialized entries and de-serialize them.
			//
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();
			while ( infoEnum.MoveNext( ) )
			{
				SerializationEntry entry = infoEnum.Current;

				// Entries are matched by value type because their names are culture-dependent date
				// strings.
				if ( entry.Value is CalendarDateSettings )
				{
					CalendarDateSettings dateSettings = Utils.DeserializeProperty( entry, typeof( CalendarDateSettings ), null ) as CalendarDateSettings;
					this.AddHelper( dateSettings, dateSettings.Date, false );
					continue;
				}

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
					case "Count":
						// Only used for the initial capacity. It is ignored once the dictionary
						// exists.
						int count = (int)Utils.DeserializeProperty( entry, typeof( int ), 0 );

						if ( false == this.HasDictionaryBeenCreated )
							this.dictionary = new Dictionary<DateTime, TimeSlotSettings>( count );
						break;

					case "Tag":
						this.DeserializeTag( entry );
						break;
				}
			}

		}
		#endregion //Deserialization constructor

		#region ISerializable Members

		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			int count = this.Count;

			// Count goes first so the loader sees it before any dated entry.
			Utils.SerializeProperty( info, "Count", count );

			foreach ( CalendarDateSettings dateSettings in this )
			{
				// Each entry name is the culture's short date string, which must be unique within
				// this info.
				Utils.SerializeProperty( info, dateSettings.ToString( ), dateSettings );
			}

			if ( this.ShouldSerializeTag( ) )
				this.SerializeTag( info );
		}

		#endregion
	}

	#endregion // CalendarDateSettingsCollection Class
}
