/*
 * Keeps TimeSlotSettings objects keyed by date in a dictionary that is created on first use, and
 * mirrors each one into the base List so both hold the same items. AddHelper and RemoveHelper keep
 * the two stores in step, hook or unhook each item's change event, and can raise a DateSettings
 * notification. Changes raised by the items themselves are forwarded as DateSettings notifications
 * too. ClearHelper, OnDispose and Reset all empty the collection by removing one date key at a
 * time through RemoveHelper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region TimeSlotSettingsCollectionBase class

	/// <summary>
	/// Base class for collections of <see cref="TimeSlotSettings"/>, keyed by date.
	/// </summary>
	public class TimeSlotSettingsCollectionBase : SubObjectsCollectionBase
	{
		#region Private Members

		/// <summary>
		/// Used both as the dictionary's starting size and as the value of the InitialCapacity
		/// override.
		/// </summary>
		private const int initialCapacity = 5; // default capacity, modify if default is changed

		UltraCalendarInfo			calendarInfo				= null;

		// hashtable of datetime settings keyed by date
		protected System.Collections.Generic.Dictionary<DateTime, TimeSlotSettings> dictionary = null;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		internal TimeSlotSettingsCollectionBase( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>
		/// Leaves calendarInfo and the dictionary null; InitCalendarInfo can set the calendar
		/// afterwards, and the dictionary is built on first access.
		/// </summary>
		internal TimeSlotSettingsCollectionBase( SerializationInfo info, StreamingContext context )
		{
		}

		#endregion  Constructor

		#region Infrastructure

		/// <summary>
		/// Reading this, even through Count, allocates the dictionary; code that only needs to test
		/// for existence should use HasDictionaryBeenCreated or the field.
		/// </summary>
		internal System.Collections.Generic.Dictionary<DateTime, TimeSlotSettings> Dictionary
		{
			get
			{
				if ( null == this.dictionary )
				{
					this.dictionary = new System.Collections.Generic.Dictionary<DateTime, TimeSlotSettings>( initialCapacity );
				}

				return this.dictionary;
			}
		}
        // checks whether the Dictionary has been created yet, for serialization
        internal bool HasDictionaryBeenCreated
        {
            get { return this.dictionary != null; }
        }
		#endregion  Infrastructure

		#region Base Class Overrides

		#region Count

		public override int Count
		{
			get
			{
				return this.Dictionary.Count;
			}
		}
		#endregion Count

		#endregion  Base Class Overrides

		#region Public Methods

		#region Add (Protected/Internal)

		/// <summary>
		/// The date is used as the key exactly as passed. A duplicate key throws before the List or
		/// the event hookup is touched, so adding a second setting for an existing date leaves the
		/// first entry in place.
		/// </summary>
		internal void AddHelper( TimeSlotSettings settings, DateTime date, bool notify )
		{
			if ( null == settings )
				throw new ArgumentNullException( "settings" );
			

			System.Collections.Generic.Dictionary<DateTime, TimeSlotSettings> dict = this.Dictionary;

			// make sure vals aren't keyed already
			if ( dict.ContainsKey( date ) )
				throw new Exception( SR.GetString( "LE_DateSettingsCollection_DuplicateDate", date ) );

			// store values
			dict.Add(date, settings);

			// also append to our internal collection
			this.List.Add( settings );
			settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( notify )
				this.NotifyPropChange( PropertyIds.DateSettings );
		}
		#endregion // Add (Protected/Internal)

		#region Remove (Internal)

		internal void RemoveHelper( DateTime date, bool notify )
		{
			// The date is passed through TimeSlotSettings.TrimDate before lookup, so it only
			// matches a key stored in that trimmed form. A date with no entry throws before
			// anything is removed.
			TimeSlotSettings.TrimDate( ref date );

			System.Collections.Generic.Dictionary<DateTime, TimeSlotSettings> dict = this.Dictionary;
			TimeSlotSettings item = null; // stores teh object at this time date

			// see if we actually have one, if not throw
			if ( ! dict.TryGetValue( date, out item ) )
				throw new Exception( SR.GetString( "LE_DateSettingsCollection_InvalidDate", date ) );

			// remove stored objects
			dict.Remove( date );

			// remove from our internal collection
			this.List.Remove( item );
			item.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			if ( notify )
				this.NotifyPropChange( PropertyIds.DateSettings );
		}

		#endregion // Remove (Internal)

		#region Clear

		/// <summary>
		///  Removes all date timeSlotSettings
		/// </summary>
		public void Clear()
		{
			this.ClearHelper( true );
		}

		internal void ClearHelper( bool notify )
		{
			int count = this.dictionary != null ? this.dictionary.Count : 0;

			if ( count > 0 )
			{
				// The keys are copied first because RemoveHelper removes entries from the
				// dictionary, and changing it while enumerating Keys would throw.
				System.Collections.Generic.List<DateTime> keys = new System.Collections.Generic.List<DateTime>(this.dictionary.Keys);

				// call RemoveHelper for each key
				foreach( DateTime dt in keys )
				{
					// notify is passed through to each removal. With notify true, clearing three
					// entries raises four notifications: one per removal plus the final one below.
					this.RemoveHelper( dt, notify );
				}

				if ( notify )
					this.NotifyPropChange( PropertyIds.DateSettings );
			}
		}

		#endregion // Clear

		#region OnSubObjectPropChanged

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.DateSettings, propChange );
		}
		#endregion // OnSubObjectPropChanged

		#region OnDispose

		protected override void OnDispose()
		{
			// Each item is disposed before the clear, and the clear then unhooks its handler
			// without raising notifications.
			System.Collections.Generic.Dictionary<DateTime, TimeSlotSettings>.ValueCollection values = this.Dictionary.Values;

			foreach (TimeSlotSettings item in values)
			{
				item.Dispose();
			}

			this.ClearHelper( false );

			base.OnDispose();
		}
		#endregion // OnDispose

		#region ShouldSerialize

		internal bool ShouldSerialize()
		{
			return this.Count > 0 || this.ShouldSerializeTag();
		}

		#endregion ShouldSerialize

		#region Reset

		internal void Reset()
		{
			int count = this.dictionary != null ? this.dictionary.Count : 0;
			// The count and tag are captured before clearing, so the notification reflects whether
			// there was anything to reset.
			object oldTag = this.tagValue;

			this.ClearHelper( false );
			this.ResetTag();
			
			if ( count > 0 || oldTag != null )
				this.NotifyPropChange( PropertyIds.DateSettings );
		}

		#endregion Reset

		#region InitCalendarInfo

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}
		#endregion // InitCalendarInfo

		#endregion  Public Methods

		#region Base Class Overrides

		#region All

		/// <summary>
		/// Gets an array of all objects in the collection.
		/// </summary>
		public override object[] All
		{
			get
			{
				if ( null != this.dictionary )
				{
					// The array is sized from Count and filled in the dictionary's enumeration
					// order, not by date.
					TimeSlotSettings[] timeSlots = new TimeSlotSettings[ this.Count ];
					this.dictionary.Values.CopyTo( timeSlots, 0 );
					return timeSlots;
				}
				else
					return new TimeSlotSettings[0];
			}
			set
			{
				throw new NotSupportedException();
			}
		}
		#endregion All

		#region InitialCapacity

		/// <summary>
		/// Returns the initial capacity of the collection.
		/// </summary>
		protected override int InitialCapacity
		{
			get
			{
				return initialCapacity;
			}
		}
		#endregion // InitialCapacity

		#region IsReadOnly

		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
		#endregion // IsReadOnly

		#endregion  Base Class Overrides
	}

	#endregion TimeSlotSettingsCollectionBase class
}
