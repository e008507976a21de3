using System;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Win.UltraWinSchedule
{
	#region TimeSlotSettings

	/// <summary>
	/// Contains the information describing generic time slot settings.
	/// </summary>
	[Serializable( )]
	[Infragistics.InfragisticsFeature( FeatureName = "UltraGanttView_TaskWorkingHourMode", Version = "10.2" )]
	public class TimeSlotSettings : SubObjectBase, ISerializable
	{
		#region Private Variables

		private DefaultableBoolean isWorkDay;
		private TimeRangesCollection workingHours = null;
		
		#endregion Private Variables

		#region Constructor

		internal TimeSlotSettings( )
		{
		}

		#endregion // Constructor

		#region Public Properties

		#region IsWorkDay
		
		/// <summary>
		/// Gets or sets whether timeslots in the owner's calendar should be marked as work dates. The work dates are highlighted with <see cref="ResolvedDayAppearance.WorkDayAppearance"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Specifies whether timeslots in the owner's calendar should be marked as work dates. 
		/// The work dates are highlighted with <see cref="ResolvedDayAppearance.WorkDayAppearance"/>.
		/// </p>
		/// <p class="body">
		/// For more information on overriding the <b>IsWorkday</b> property for a specific date using an <see cref="Owner"/>, see the <see cref="Owner.GetIsWorkDay"/> method.
		/// </p>
		/// </remarks>
		/// <value>
		/// The default property setting is <b>DefaultableBoolean.Default</b>.
		/// </value>
		/// <seealso cref="OwnerDateSettings"/>
		/// <seealso cref="OwnerRecurringDateSettings"/>
		public DefaultableBoolean IsWorkDay
		{
			get
			{
				return this.isWorkDay;
			}
			set
			{
				// Setting the same value again raises no notification.
				if( value != this.isWorkDay )
				{
					this.isWorkDay = value;
					this.NotifyPropChange( PropertyIds.IsWorkDay );
				}
			}
		}

		internal bool ShouldSerializeIsWorkDay()
		{
			return this.isWorkDay != DefaultableBoolean.Default;
		}

		internal void ResetIsWorkDay()
		{
			this.IsWorkDay = DefaultableBoolean.Default;
		}

		#endregion // IsWorkDay

		#region WorkingHours

		/// <summary>
		/// Contains the working hours of this owner for a given time span.
		/// </summary>
		/// <remarks>
		/// <p class="body">Returns the <see cref="TimeRangesCollection"/> describing the working hours of this owner for a given time span.</p>
		/// <p class="body">
		/// For more information on overriding this collection for a specific date using an <see cref="Owner"/>, see the <see cref="Owner.GetWorkingHours"/> method.
		/// </p>
		/// </remarks>
		public TimeRangesCollection WorkingHours
		{
			get
			{
				if ( null == this.workingHours )
				{
					this.workingHours = new TimeRangesCollection( );

					// The handler is attached when the collection is created here. A
					// collection restored by deserialization has its handler attached in the
					// deserialization constructor.
					this.workingHours.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.workingHours;
			}
		}

		internal bool ShouldSerializeWorkingHours( )
		{
			return null != this.workingHours && this.workingHours.Count > 0;
		}

		internal void ResetWorkingHours( )
		{
			// ClearHelper is given false before the handler is detached and the field set to null,
			// so the next read of WorkingHours builds a fresh, empty collection.
			if ( null != this.workingHours )
			{
				this.workingHours.ClearHelper( false );

				this.workingHours.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				this.workingHours = null;
			}
		}

		/// <summary>
		/// Called to notify the containing object that a property on a contained sub object has been changed.
		/// </summary>
		/// <param name="propChange">PropChangeInfo object describing the change.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// Only changes from the current working-hours collection are reported as WorkingHours.
			// Changes from any other source are reported as Unknown.
			PropertyIds propId = propChange.Source == this.workingHours
				? PropertyIds.WorkingHours
				: PropertyIds.Unknown;
			this.NotifyPropChange( propId, propChange );
		}

		#endregion // WorkingHours

		#endregion // Public Properties

		#region Private/Internal Methods

		#region ShouldSerialize
		
		/// <summary>
		/// Used by infragistics internally to determine when to serialize the contents of the collection
		/// </summary>
		public virtual bool ShouldSerialize()
		{
			return (this.ShouldSerializeIsWorkDay() ||
				this.ShouldSerializeWorkingHours() ||
				base.ShouldSerializeTag());
		}

		#endregion

		#region Reset

		/// <summary>
		/// Used by infragistics internally to reset the contents of the collection
		/// </summary>
		public virtual void Reset( )
		{
			this.ResetIsWorkDay();
			this.ResetWorkingHours();
			base.ResetTag();
		}

		#endregion

		#region OnDispose

		/// <summary>
		/// Called when this object has been disposed.
		/// </summary>
		protected override void OnDispose( )
		{
			this.ResetWorkingHours( );
			base.OnDispose( );
		}

		#endregion // OnDispose

		// Added IsInWorkingHours.
		// 
		#region IsInWorkingHours

		internal virtual DefaultableBoolean IsInWorkingHours( ref TimeSpan timeSlotStart, ref TimeSpan timeSlotEnd )
		{
			// An empty or never-created collection gives Default and not False, so the caller can
			// fall back to another source of working hours.
			if ( ! this.ShouldSerializeWorkingHours( ) )
				return DefaultableBoolean.Default;

			TimeRangesCollection workingHoursCol = this.WorkingHours;
			foreach ( TimeRange timeRange in workingHoursCol )
			{
				// One overlapping range is enough to return True. The ref parameters are only read
				// here.
				if ( timeRange.IsInRange(  timeSlotStart, timeSlotEnd ) )
					return DefaultableBoolean.True;
			}

			return DefaultableBoolean.False;
		}

		#endregion // IsInWorkingHours

		#region TrimDate
		
		/// <summary>
		/// The time of day is cut off in place. A value already at midnight is left unchanged.
		/// </summary>
		internal static void TrimDate( ref DateTime date )
		{
			// Leave the date as it is when it has no time portion.
			if ( date.TimeOfDay == TimeSpan.Zero )
				return;
			date = date.Date;
		}

		#endregion // TrimDate

        #endregion // Private/Internal Methods

        #region Deserialization constructor

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		[SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		protected TimeSlotSettings(SerializationInfo info, StreamingContext context)
		{
			SerializationInfoEnumerator e = info.GetEnumerator();
			while(e.MoveNext())
			{
				SerializationEntry entry = e.Current;
				switch(entry.Name)
				{
					case "IsWorkDay":
						this.isWorkDay = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.isWorkDay); 
						break;
					case "WorkingHours":
						this.workingHours = (TimeRangesCollection)Utils.DeserializeProperty( entry, typeof(TimeRangesCollection), this.workingHours); 
						if ( null != this.workingHours )
							this.workingHours.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;
					case "Tag":
						base.DeserializeTag( entry );
						break;
				}
			}
		}
		#endregion

		#region Serialization Related

		[SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The explicit interface method forwards to the virtual GetObjectData, so subclasses
			// can add their entries and then call the base version.
			this.GetObjectData( info, context );
		}

		// Date specific serialization code is in OwnerDateSettings.
		// 
		internal virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Only values that differ from their defaults are written, which matches the
			// ShouldSerialize checks above.
			if ( this.isWorkDay != DefaultableBoolean.Default )
				Utils.SerializeProperty( info, "IsWorkDay", this.isWorkDay );

			if ( null != this.workingHours && this.workingHours.Count > 0 )
				Utils.SerializeProperty( info, "WorkingHours", this.workingHours );

			if ( this.ShouldSerializeTag( ) )
				this.SerializeTag( info );
		}

		#endregion
	}
	#endregion
}
