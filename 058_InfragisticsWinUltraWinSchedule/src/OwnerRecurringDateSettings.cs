using System;
using System.Collections.Generic;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Win.UltraWinSchedule
{
	#region OwnerRecurringDateSettings
	/// <summary>
	/// Represents the settings for a <see cref="Owner"/> for a recurring date.
	/// </summary>
	[Serializable()]
	public class OwnerRecurringDateSettings : OwnerTimeSlotSettings, ISerializable
	{
		#region Constants

		/// <summary>
		/// This is the maximum number of dates remembered by the HasOccurrence cache.
		/// </summary>
		private const int recentRequestCacheSize = 100;

		#endregion Constants
        
        #region Private Variables

        private DateRecurrence recurrence = null;

        #endregion Private Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="OwnerRecurringDateSettings"/>.
		/// </summary>
		/// <param name="recurrence">Date recurrence object.</param>
		public OwnerRecurringDateSettings( DateRecurrence recurrence ) 
		{
			if ( null == recurrence )
				throw new ArgumentNullException( "recurrence" );

			this.recurrence = recurrence;
			// The handler is detached in OnDispose. Objects built by deserialization attach
			// it in that constructor.
			this.recurrence.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Returns the date recurrence object of these settings.
		/// </summary>
		public DateRecurrence Recurrence
		{
			get
			{
				return this.recurrence;
			}
		}

		#endregion // Public Properties
		
		#region Base class overrides

		#region OnDispose

		/// <summary>
		/// Called when this object has been disposed.
		/// </summary>
		protected override void OnDispose( )
		{
			if ( null != this.recurrence )
			{
				this.recurrence.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.recurrence = null;
			}

			base.OnDispose( );
		}

		#endregion // OnDispose

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called to notify the containing object that a property on a contained sub object has been changed.
		/// </summary>
		/// <param name="propChange">PropChangeInfo object describing the change.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			PropertyIds propId = propChange.Source == this.recurrence
				? PropertyIds.Recurrence
				: PropertyIds.Unknown;

			// A change in the recurrence can change which dates occur, so the cached answers are
			// dropped.
			if ( this.recentRequests != null && propId == PropertyIds.Recurrence )
				this.recentRequests = null;
			

			this.NotifyPropChange( propId, propChange );
		}

		#endregion // OnSubObjectPropChanged

		#endregion Base class overrides

		#region Internal Methods

		#region HasOccurrence

		private Dictionary<DateTime, bool> recentRequests = null;

		// Added HasOccurrence.
		// 
		internal bool HasOccurrence( DateTime date )
		{
			if ( this.recurrence == null )
				return false;

			bool result = false;

			if ( this.recentRequests != null )
			{
				// A cached answer is returned without calling the recurrence again. Only exact
				// DateTime keys match, so the same date with a different time is a separate entry.
				if ( this.recentRequests.TryGetValue( date, out result ) )
					return result;
			}

			const int recentCacheSize = OwnerRecurringDateSettings.recentRequestCacheSize;
			
			result = this.recurrence.HasOccurrence( date );

			// Implement the key/value cache to cache recent requests.
			// 
			if ( this.recentRequests == null )
				this.recentRequests = new Dictionary<DateTime, bool>( recentCacheSize );
			else if ( this.recentRequests.Count == recentCacheSize )
			{
				// When the cache is full, the first key in the enumeration is removed. Dictionary
				// gives no order guarantee, so this is not guaranteed to be the oldest entry.
				DateTime toBeRemoved = DateTime.MinValue;
				foreach ( DateTime key in this.recentRequests.Keys )
				{
					toBeRemoved = key;
					break;
				}
				if ( this.recentRequests.ContainsKey( toBeRemoved ) )
					this.recentRequests.Remove( toBeRemoved );
			}
			// This guard keeps Add from throwing on a duplicate key.
			if ( !this.recentRequests.ContainsKey( date ) )
				this.recentRequests.Add( date, result );

			return result;
		}

		#endregion // HasOccurrence
        
		#endregion // Internal Methods



        #region Common methods, properties on subclasses

        #region ToString

        /// <summary>
        /// Returns a <see cref="string" /> representing this <see cref="Owner"/> settings object.
        /// </summary>
        /// <returns>A string representing the object.</returns>
        public override string ToString( )
        {
            return null != this.recurrence ? this.recurrence.ToString() : base.ToString();
        }

        #endregion ToString

        #endregion //Common methods, properties on subclasses

		#region Deserialization constructor

		///<exclude/>
		protected OwnerRecurringDateSettings(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SerializationInfoEnumerator e = info.GetEnumerator();
			while(e.MoveNext())
			{
				SerializationEntry entry = e.Current;
				switch(entry.Name)
				{
					case "Recurrence":
						// If no Recurrence entry is present, the field stays null, and
						// HasOccurrence then returns false.
						this.recurrence = (DateRecurrence) Utils.DeserializeProperty(entry, typeof(DateRecurrence), this.recurrence); 
						if ( null != this.recurrence )
							this.recurrence.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;
				}
			}
		}
		#endregion

		#region Serialization Related

		[SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		[SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, "Recurrence", this.recurrence );

			base.GetObjectData(info, context);
		}

		#endregion
	}
	#endregion
}
