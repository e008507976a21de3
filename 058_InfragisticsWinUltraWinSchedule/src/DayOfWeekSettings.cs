using System;
using System.ComponentModel;
using Infragistics.Shared;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Drawing.Design;
using System.Reflection;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// <para>Represents an object which contains settings for specific days of the week.</para>
    /// <seealso cref="Owner"/>
    /// </summary>
	[Serializable()]
	[TypeConverter(typeof(DayOfWeekSettings.DayOfWeekSettingsTypeConverter))]
    public class DayOfWeekSettings : OwnerTimeSlotSettings, ISerializable
	{
		/// <summary>
		/// Null means the value was never set and the getter returns the calendar default. An
		/// assigned value is kept and serialized even if it equals the default.
		/// </summary>
		private System.DayOfWeek	dayOfTheWeek		= System.DayOfWeek.Sunday;
		private object				workDayStartTime	= null;
		private object				workDayEndTime		= null;
		private Owner				owner				= null;

		/// <summary>
		/// Initializes a new instance of <see cref="DayOfWeekSettings"/> object.
		/// </summary>
		/// <param name="dayOfTheWeek">Calendar Day Of the Week, default <see cref="System.DayOfWeek.Sunday"/>.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DayOfWeekSettings( System.DayOfWeek dayOfTheWeek )
            : this(null, dayOfTheWeek)
		{
		}

		/// <summary>
		/// The owner may be null. CalendarInfo is then null, and the setters skip the logical-day
		/// adjustment.
		/// </summary>
		internal DayOfWeekSettings( Owner owner, System.DayOfWeek dayOfTheWeek )
		{
			this.owner = owner;
			this.dayOfTheWeek = dayOfTheWeek;
		}

		/// <summary>
		/// Returns the owner of the DayOfWeekSettings.
		/// </summary>
		/// <value>The instance of <see cref="Owner"/> is returned.</value>
		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Owner Owner
		{
			get
			{
				return this.owner;
			}
		}
		
		/// <summary>
		/// Gets the Calendar representation which (indirectly) owns this DayOfWeekSettings.
		/// </summary>
		/// <value>The instance of <see cref="UltraCalendarInfo"/> is returned. Returns Null (Nothing) if the DayOfWeekSettings or owner of the DayOfWeekSettings is not contained by a UltraCalendarInfo.</value>
		/// <seealso cref="Owner"/>
		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				// Null when there is no owner, or when the owner has no calendar.
				return null != this.owner ? this.owner.CalendarInfo : null;
			}
		}

		/// <summary>Calendar Day Of the Week.</summary>
		[LocalizedDescription("LD_P_DayOfWeekSettings_DayOfTheWeek")]
		[LocalizedCategory( "LC_Data" )]
		public System.DayOfWeek DayOfTheWeek
		{
			get { return this.dayOfTheWeek; }
		}

		/// <summary>
		/// Returns or sets the start time for work day.
		/// </summary>
		/// <seealso cref="DayOfWeekSettings.WorkDayEndTime"/>
		[Editor( typeof( TimeUIEditorDropdown ), typeof( UITypeEditor ) )]
		[TypeConverter( typeof( TimeTypeConverter ) )]
		[LocalizedDescription("LD_P_DayOfWeekSettings_WorkDayStartTime")]
		[LocalizedCategory( "LC_Behavior" )]
		public System.DateTime WorkDayStartTime
		{
			get
			{
				// An unset value reads as the calendar-wide default.
				return null != this.workDayStartTime ? (System.DateTime)this.workDayStartTime : UltraCalendarInfo.workDayStartTimeDefault;
			}
			set
			{
				value = UltraCalendarInfo.RemoveDate( value );
				
				// An unset field counts as a change. Assigning the default value therefore still
				// stores it and marks it for serialization.
				if ( null == this.workDayStartTime || value != (System.DateTime)this.workDayStartTime )
				{
					UltraCalendarInfo owningCalInfo = this.CalendarInfo;
					bool doesItHaveNonDefaultLogicalDay = null != owningCalInfo && owningCalInfo.IsLogicalDayDifferent;
					// With a logical day in effect, a time outside every logical day snaps to the
					// logical day's start, measured on today. The end is not compared in this
					// branch.
					if ( doesItHaveNonDefaultLogicalDay )
					{
						System.DateTime today = DateTime.Today;
						System.DateTime logicalDayStartTime = today, logicalDayEndTime = today;
						// If the value passed in does not intersect with the logical day, then set the value
						// to the logical day's start time.
						//
						owningCalInfo.GetLogicalDayExtent( today, out logicalDayStartTime, out logicalDayEndTime );
						if ( !owningCalInfo.DoesDateIntersectWithAnyLogicalDay( value ) )
							value = UltraCalendarInfo.RemoveDate( logicalDayStartTime );						
					}
					else
					{
						// If the new WorkDayStartTime is more than WorkDayEndTime, then set the 
						// WorkDayEndTime to that of the new work day start time.
						//
						if ( null != this.workDayEndTime && value > (System.DateTime)this.workDayEndTime )
							this.workDayEndTime = value;
					}
					
					this.workDayStartTime = value;					
					this.NotifyPropChange( PropertyIds.WorkDayStartTime );
				}
			}
		}

		/// <summary>
		/// Determines whether <see cref="WorkDayStartTime"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="WorkDayStartTime"/> should be serialized</returns>
		public bool ShouldSerializeWorkDayStartTime()
		{
			// Serialized whenever the value has been set, even to the default.
			return null != this.workDayStartTime;
		}

		/// <summary>
		/// Resets the <see cref="WorkDayStartTime"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWorkDayStartTime()
		{
			// Clearing an unset value raises no notification.
			if ( null != this.workDayStartTime )
			{						
				this.workDayStartTime = null;
				this.NotifyPropChange( PropertyIds.WorkDayStartTime );
			}
		}

		/// <summary>
		/// Returns or sets the end time for work day.
		/// </summary>
		[Editor( typeof( TimeUIEditorDropdown ), typeof( UITypeEditor ) )]
		[TypeConverter( typeof( TimeTypeConverter ) )]
		[LocalizedDescription("LD_P_DayOfWeekSettings_WorkDayEndTime")]
		[LocalizedCategory( "LC_Behavior" )]
		public System.DateTime WorkDayEndTime
		{
			get
			{
				return null != this.workDayEndTime ? (System.DateTime)this.workDayEndTime : UltraCalendarInfo.workDayEndTimeDefault;
			}
			set
			{
				value = UltraCalendarInfo.RemoveDate( value );
			
				// An unset field counts as a change, as in WorkDayStartTime.
				if ( null == this.workDayEndTime || value != (System.DateTime)this.workDayEndTime )
				{
					UltraCalendarInfo owningCalInfo = this.CalendarInfo;
					bool doesItHaveNonDefaultLogicalDay = null != owningCalInfo && owningCalInfo.IsLogicalDayDifferent;
					if ( doesItHaveNonDefaultLogicalDay )
					{
						System.DateTime today = DateTime.Today;
						System.DateTime logicalDayStartTime = today, logicalDayEndTime = today;
						// If the value passed in does not intersect with the logical day, then set the value
						// to the logical day's end time.
						//
						owningCalInfo.GetLogicalDayExtent( today, out logicalDayStartTime, out logicalDayEndTime );
						if ( !owningCalInfo.DoesDateIntersectWithAnyLogicalDay( value ) )
							value = UltraCalendarInfo.RemoveDate( logicalDayEndTime );
					}
					else
					{
						// If the new value is less than the work day start time, then make the work day 
						// start time the same as the work day end time.
						//
						if ( null != this.workDayStartTime && value < (System.DateTime)this.workDayStartTime )
							this.workDayStartTime = value;
					}

					this.workDayEndTime = value;
					
					this.NotifyPropChange( PropertyIds.WorkDayEndTime );
				}
			}
		}

		/// <summary>
		/// Determines whether <see cref="WorkDayEndTime"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="WorkDayEndTime"/> should be serialized</returns>
		public bool ShouldSerializeWorkDayEndTime()
		{
			// Serialized whenever the value has been set, even to the default.
			return null != this.workDayEndTime;
		}

		/// <summary>
		/// Resets the <see cref="WorkDayEndTime"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWorkDayEndTime()
		{
			// Clearing an unset value raises no notification.
			if ( null != this.workDayEndTime )
			{										
				this.workDayEndTime = null;
				this.NotifyPropChange( PropertyIds.WorkDayEndTime );
			}
		}

		/// <summary>
		/// Returns a value that determines if the instance of the component should be serialized at design-time.
		/// </summary>
		/// <returns>A boolean value that determines if the instance of the component should be serialized at design-time. A value of true indicates serialization should be performed.</returns>
		public override bool ShouldSerialize( ) 
		{
			// Base settings are checked first, then the work times and the tag.
			return base.ShouldSerialize()
				|| this.ShouldSerializeWorkDayStartTime()
				|| this.ShouldSerializeWorkDayEndTime() 
				|| base.ShouldSerializeTag();
		}
		/// <summary>
		/// Resets the class to it's default state (initialized state).
		/// </summary>
		public override void Reset( ) 
		{
			// The base settings are reset first, then this class's own values, each of which
			// raises a notification only if it was set.
			base.Reset();
			this.ResetWorkDayStartTime();
			this.ResetWorkDayEndTime();
			this.ResetTag();
		}
		
		internal void InitOwner( Owner owner )
		{
			this.owner = owner;
		}

		/// <summary>
		/// Default string of the current instance for debugging purposes.
		/// </summary>
		/// <returns>A string containing the Day Of the Week and name.</returns>
		/// <exclude/>
		public override string ToString()
		{
			// Uses the enum name rather than a culture name, for example "[1] - Monday".
			return string.Format( "[{0}] - {1}", ((int)this.DayOfTheWeek).ToString("d1"), this.DayOfTheWeek.ToString() );
		}

		/// <summary>
		/// Determines whether the specific time slot is observed in Working hours.
		/// </summary>
		/// <param name="timeSlotStart">Time slot start</param>
		/// <param name="timeSlotEnd">Time slot end</param>
		/// <returns>Returns whether passed in timeSlot is observed in Working hours.</returns>
		/// <remarks>
		/// Determines whether the specific time slot is observed in Working hours.  
		/// </remarks>
		internal override DefaultableBoolean IsInWorkingHours( ref System.TimeSpan timeSlotStart, ref System.TimeSpan timeSlotEnd )
		{
			// A decisive base result wins. Only Default falls through to the work time check.
			DefaultableBoolean workingHours = base.IsInWorkingHours( ref timeSlotStart, ref timeSlotEnd );
			if ( DefaultableBoolean.Default != workingHours )
				return workingHours;

			// SSP 8/20/03 UWE402
			System.TimeSpan workDayStartTime = this.WorkDayStartTime.TimeOfDay;
			System.TimeSpan workDayEndTime = this.WorkDayEndTime.TimeOfDay;

			// SSP 8/20/03 UWE402
			// Optimized by caching the work day start and end times in the above local variables
			// and also made use of the IsTimeSpanInRange static method.
			//
			workingHours = TimeRange.IsTimeSpanInRange( timeSlotStart, timeSlotEnd, workDayStartTime, workDayEndTime )
				? DefaultableBoolean.True : DefaultableBoolean.False;

			return workingHours;
		}


        #region ISerializable Methods

		// serialization and de-serialization constants
		private const string serializeTag						= "Tag";		
		/// <summary>
		/// These are stored keys and differ from the ones DayOfWeek uses. Renaming one breaks
		/// restoring saved settings.
		/// </summary>
		private const string serializeDayOfTheWeek				= "DayOfTheWeek";
		private const string serializeWorkDayStartTime			= "WorkDayStartTime";		
		private const string serializeWorkDayEndTime			= "WorkDayEndTime";		

        /// <summary>
        /// De-serialization constructor
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        protected DayOfWeekSettings( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
			SerializationInfoEnumerator enumer;

			enumer = info.GetEnumerator();

			while ( enumer.MoveNext() )
			{
				SerializationEntry	entry	= enumer.Current;

				switch ( entry.Name )
				{
					case DayOfWeekSettings.serializeTag:					base.DeserializeTag( entry );                                                                                   break;
					case DayOfWeekSettings.serializeDayOfTheWeek:			this.dayOfTheWeek           = (System.DayOfWeek)Utils.DeserializeProperty( entry, typeof( System.DayOfWeek ), this.dayOfTheWeek );      break;					
					// Read as object, so an absent entry leaves the field null (unset) and a
					// present one restores the boxed DateTime.
					case DayOfWeekSettings.serializeWorkDayStartTime:		this.workDayStartTime       = Utils.DeserializeProperty( entry, typeof( object ), this.workDayStartTime );						    break;
					case DayOfWeekSettings.serializeWorkDayEndTime:			this.workDayEndTime         = Utils.DeserializeProperty( entry, typeof( object ), this.workDayEndTime );						    break;

					// AS 1/24/03
					// Backwards compatibility - these properties have been removed.
					case "IsWorkDay":
					// These names are accepted and dropped so they never reach the assert below.
					case "WorkingHours":
					case "TimeRangeAppearances":
						break;

					default:
					{
						// Unknown entries stop only debug builds. Release builds skip them.
						System.Diagnostics.Debug.Assert( false, "Invalid entry in DayOfWeekSettings de-serialization ctor" );
					}
					break;
				}
			}
        }

        /// <summary>
        /// Returns the set of serialized properties
        /// </summary>
		/// <exclude/>
		[SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
		[SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // Base data is written first. The day is always written, and the times only when
            // explicitly set, so unset values come back as null.
            base.GetObjectData( info, context );

			Utils.SerializeProperty( info, DayOfWeekSettings.serializeDayOfTheWeek,  this.dayOfTheWeek );				
			base.SerializeTag( info );

			if ( this.ShouldSerializeWorkDayStartTime() )				Utils.SerializeProperty( info, DayOfWeekSettings.serializeWorkDayStartTime, this.workDayStartTime );
			if ( this.ShouldSerializeWorkDayEndTime() )					Utils.SerializeProperty( info, DayOfWeekSettings.serializeWorkDayEndTime, this.workDayEndTime );
        }

        #endregion ISerializable Methods


		#region DayOfWeekSettingsTypeConverter Class

		/// <exclude />
		public sealed class DayOfWeekSettingsTypeConverter : ExpandableObjectConverter
		{

			/// <summary>
			/// Determines whether this converter can convert an object
			/// to the specified type, using the specified context.
			/// </summary>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
			{
				// We only care about code serialization here.
				if(destinationType == typeof(InstanceDescriptor))
				{
					return true;
				}
				return base.CanConvertTo(context, destinationType);
			}

			/// <summary>
			/// Converts the given value object to the specified type, using the specified context and culture information.
			/// </summary>
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
			{
				if ( null == destinationType )
				{
					throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_28") ) ;
				}

				// We only care about code serialization here.
				if(destinationType == typeof(InstanceDescriptor) && value is DayOfWeekSettings) 
				{
					// If we've been to this point, just create the InstanceDescriptor
					DayOfWeekSettings dayOfWeek							= (DayOfWeekSettings)value;
	
					// Looks up the public one-argument constructor. If it is missing, the base
					// converter handles the value.
					ConstructorInfo ctor	= typeof(DayOfWeekSettings).GetConstructor(new Type[]{typeof(System.DayOfWeek)});

					// The field is already System.DayOfWeek, so it matches the constructor
					// parameter without a cast. false asks the designer to write the remaining
					// properties too.
					if(null != ctor)
						return new InstanceDescriptor( ctor, new object[]{ dayOfWeek.dayOfTheWeek }, false );
				}
				else
					Debug.WriteLine(destinationType);  // here our diagnostic print statement
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
		#endregion // DayOfWeekSettingsTypeConverter

	}
}
