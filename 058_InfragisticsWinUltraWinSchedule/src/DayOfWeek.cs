using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Infragistics.Shared;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Globalization;
using System.Security.Permissions;
using Infragistics.Shared.Serialization;
using System.Drawing.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Represents a day of the week and its settings.
	/// </summary>
	/// <seealso cref="UltraCalendarInfo.DaysOfWeek"/>
	/// <seealso cref="DayOfWeekEnum"/>
	[TypeConverter( typeof(DayOfWeek.DayOfWeekTypeConverter) )]
	[Serializable()]
	public class DayOfWeek : SubObjectBase, ISerializable
    {
		// serialization and de-serialization constants
		private const string serializeTag						= "Tag";					
		/// <summary>
		/// These names are the keys in saved settings streams. Renaming one stops older streams
		/// from restoring that value, because the reader matches entries by name only.
		/// </summary>
		private const string serializeLongDesc					= "LongDescription";		
		private const string serializeShortDesc					= "ShortDescription";		
		private const string serializeDayOfWeek					= "DayOfTheWeek";			
		private const string serializeEnabled					= "Enabled";				
		private const string serializeVisible					= "Visible";				
		private const string serializeIsWorkDay					= "IsWorkDay";				
		private const string serializeWorkStartTime				= "WorkStartTime";			
		private const string serializeWorkEndTime				= "WorkEndTime";			


		/// <summary>
		/// Each ShouldSerialize method compares against these defaults. Changing a default changes
		/// which values get written, and what an absent entry means on load.
		/// </summary>
		private static		string	longDescriptionDefault		= string.Empty;
		private static		string	shortDescriptionDefault		= string.Empty;
		private static		bool	enabledDefault				= true;
		private static		bool	visibleDefault				= true;

			// this property is read-only, the only way to get a reference to this object is
			// via the UltraCalendarInfo.DaysOfWeek property, hence we know what the owning object is
		private UltraCalendarInfo						owningCalendarInfo		= null;

		private DayOfWeekEnum							dayOfWeek				= DayOfWeekEnum.Sunday;
		private string									longDescription			= longDescriptionDefault;
		private string									shortDescription		= shortDescriptionDefault;
		private bool									enabled					= enabledDefault;	
		private bool									visible					= visibleDefault;
		/// <summary>
		/// The constructors overwrite this with IsWorkDayDefault, so a new instance is a work day
		/// from Monday to Friday.
		/// </summary>
		private bool									isWorkDay				= false;

		/// <summary>
		/// ShouldSerializeWorkDayStartTime and ShouldSerializeWorkDayEndTime compare against these
		/// same calendar-wide defaults.
		/// </summary>
		private	System.DateTime							workDayStartTime		= UltraCalendarInfo.workDayStartTimeDefault;
		private System.DateTime							workDayEndTime			= UltraCalendarInfo.workDayEndTimeDefault;
		
			// this is a subordinate object, so we create it on-demand
		private TimeRangesCollection					workingHours			= null;

		/// <summary>
		/// Designer-generated code calls this through DayOfWeekTypeConverter. The instance has no
		/// owner until InitCalendarInfo runs. The cast keeps the numeric value, so DayOfWeekEnum
		/// must number its days like System.DayOfWeek.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DayOfWeek(System.DayOfWeek dayOfWeek)
            : this(null, (DayOfWeekEnum)dayOfWeek)
		{
		}

		internal DayOfWeek( UltraCalendarInfo owningCalendarInfo, DayOfWeekEnum dayOfWeek )
		{
			// The owner may be null. While it is null, the work time setters skip the logical-day
			// adjustment.
			this.owningCalendarInfo = owningCalendarInfo;
            this.dayOfWeek = dayOfWeek;

            // AS 7/27/06 BR14147
            // The default IsWorkDay property was being lost when it was the same value as its default.
            //
            this.isWorkDay = IsWorkDayDefault(dayOfWeek);
		}

		/// <summary>
		/// Returns all properties of this instance to their default values.
		/// </summary>
		public void Reset() 
		{
			// Every reset goes through a property setter, so only values that actually change
			// raise a notification.
			this.ResetLongDescription();
			this.ResetShortDescription();
			this.ResetTag();
			this.ResetEnabled();
			this.ResetVisible();
			this.ResetIsWorkDay();
			// Without a logical day, the start is reset before the end. That way the end setter
			// runs last and leaves both times at their defaults, as long as the default start is
			// not after the default end.
			this.ResetWorkDayStartTime();
			this.ResetWorkDayEndTime();
			this.ResetWorkingHours();
		}

		/// <summary>
		/// Indicates whether any properties of this instance are non-default and thus should be serialized.
		/// </summary>
		/// <returns>True if this instance has been modified and thus should be serialized</returns>
		public bool ShouldSerialize()
		{
			// This is true as soon as any one property differs from its default.
			return ShouldSerializeTag() || ShouldSerializeLongDescription() || ShouldSerializeShortDescription()
				|| ShouldSerializeEnabled() || ShouldSerializeVisible() || ShouldSerializeIsWorkDay()
				|| ShouldSerializeWorkDayStartTime() || ShouldSerializeWorkDayEndTime()
				|| ShouldSerializeWorkingHours();
		}

		#region ISerializable Methods
		/// <summary>
		/// Deserialization constructor
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
		protected DayOfWeek( SerializationInfo info, StreamingContext context )
		{
			// The IsWorkDay default depends on the day. The day entry may come at any point in the
			// stream, so a missing IsWorkDay is filled in only after the loop.
			bool isWorkDaySpecified = false;

			// At this point the day is still Sunday and there is no owner. Reset therefore uses
			// Sunday's IsWorkDay default, which the check after the loop corrects, and the time
			// setters do no logical-day adjustment.
			Reset();

			SerializationInfoEnumerator enumerator;

			enumerator = info.GetEnumerator();

			while ( enumerator.MoveNext() )
			{
				SerializationEntry	entry	= enumerator.Current;

				switch ( entry.Name )
				{
					case DayOfWeek.serializeTag:				base.DeserializeTag( entry );                                                  break;
					// The current value, which Reset has just set to the default, is passed as the
					// third argument.
					case DayOfWeek.serializeLongDesc:			this.longDescription         = (string)Utils.DeserializeProperty( entry, typeof( string ),         this.longDescription );           break;
					case DayOfWeek.serializeShortDesc:			this.shortDescription        = (string)Utils.DeserializeProperty( entry, typeof( string ),         this.shortDescription );          break;
						
					case DayOfWeek.serializeDayOfWeek:			
					{
						// SSP 1/29/02
						// Implemented Day of the week enum.
						//
						int temp = (int)Utils.DeserializeProperty( entry, typeof( DayOfWeekEnum ), this.dayOfWeek );

						// A number outside DayOfWeekEnum is ignored, and the day stays Sunday.
						if ( Enum.IsDefined( typeof( DayOfWeekEnum ), temp ) )
							this.dayOfWeek = (DayOfWeekEnum)temp;

						break;
					}
					case DayOfWeek.serializeEnabled:			this.enabled                 = (bool)Utils.DeserializeProperty( entry, typeof( bool ),             this.enabled );                   break;
					case DayOfWeek.serializeVisible:			this.visible                 = (bool)Utils.DeserializeProperty( entry, typeof( bool ),             this.visible );                   break;
					// Records that the stream carried an explicit value, so the day-based default
					// is not applied over it.
					case DayOfWeek.serializeIsWorkDay:			isWorkDaySpecified = true;
                                                                this.isWorkDay               = (bool)Utils.DeserializeProperty( entry, typeof( bool ),             this.isWorkDay );                 break;
					case DayOfWeek.serializeWorkStartTime:		this.workDayStartTime        = (System.DateTime)Utils.DeserializeProperty( entry, typeof( System.DateTime ),  this.workDayStartTime );          break;
					case DayOfWeek.serializeWorkEndTime:		this.workDayEndTime          = (System.DateTime)Utils.DeserializeProperty( entry, typeof( System.DateTime ),  this.workDayEndTime );            break;
					// This literal key must match the one written in GetObjectData.
					case "WorkingHours":						this.workingHours            = (TimeRangesCollection)Utils.DeserializeProperty( entry, typeof( TimeRangesCollection ), this.workingHours );          break;
					default:
					{
						// Unknown entries stop only debug builds. Release builds skip them.
						System.Diagnostics.Debug.Assert( false, "Invalid entry in DayOfWeek de-serialization ctor" );
					}
					break;
				}
			}

			// AS 7/27/06 BR14147
			// The default IsWorkDay property was being lost when it was the same value as its default.
			//
			if (!isWorkDaySpecified)
				this.isWorkDay = IsWorkDayDefault(this.dayOfWeek);

			// Attach to the restored collection so later changes to it raise notifications.
			if ( null != this.workingHours )
				this.workingHours.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}


		// SSP 4/24/02 UWC38
		// Moved the ISerializable implementation from SubObjectBase onto here.
		// Also since we are overriding GetObjectData method that has LinkDemand
		// attribute, we should override it here so we can specify this method's
		// own SecurityPermission attribute.
		//
		[SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// SSP 1/29/02
			// Implemented Day of the week enum.
			//
			Utils.SerializeProperty( info, DayOfWeek.serializeDayOfWeek,  this.dayOfWeek );
			
			// The day is written every time, ahead of the optional entries. The reader needs it to
			// work out the IsWorkDay default.
			base.SerializeTag( info );
			
			// Only values that differ from their defaults are written. On load, the missing ones
			// come from Reset.
			if ( this.ShouldSerializeLongDescription() )	Utils.SerializeProperty( info, DayOfWeek.serializeLongDesc,  this.longDescription );
			if ( this.ShouldSerializeShortDescription() )	Utils.SerializeProperty( info, DayOfWeek.serializeShortDesc, this.shortDescription );
			if ( this.ShouldSerializeEnabled() )			Utils.SerializeProperty( info, DayOfWeek.serializeEnabled,   this.enabled					);
			if ( this.ShouldSerializeVisible() )			Utils.SerializeProperty( info, DayOfWeek.serializeVisible,   this.visible					);
			if ( this.ShouldSerializeIsWorkDay() )			Utils.SerializeProperty( info, DayOfWeek.serializeIsWorkDay, this.isWorkDay					);
			if ( this.ShouldSerializeWorkDayStartTime() )	Utils.SerializeProperty( info, DayOfWeek.serializeWorkStartTime, this.workDayStartTime		);
			if ( this.ShouldSerializeWorkDayEndTime() )		Utils.SerializeProperty( info, DayOfWeek.serializeWorkEndTime, this.workDayEndTime			);
			// An empty collection is not written, so it reads back as null. That matches
			// ShouldSerializeWorkingHours.
			if ( this.workingHours != null && this.workingHours.Count > 0 )
															Utils.SerializeProperty( info, "WorkingHours", this.workingHours											);
		}
		#endregion

		/// <summary>
		/// This attaches the owner to an instance built without one, as the public constructor
		/// does.
		/// </summary>
		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;
		}

		/// <summary>
		/// The calendar that owns this element.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UltraCalendarInfo CalendarInfo { get { return this.owningCalendarInfo; } }


		/// <summary>
		/// The long description that will be displayed when viewing Week, Month or Year calendars if the display style indicates long display (i.e. days of week are displayed)
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If LongDescription is set to non-empty string, LongDescription property will be used for displaying the header if you are using a <see cref="CalendarInfo"/> with WeekDisplayStyle set to either WeekDisplayStyle.LongFormat or WeekDisplayStyle.AutoLongFormat.
		/// </para>
		/// <para class="header">Relationship to ShortDescription</para>
		/// <para class="body">
		/// Please also note that both <see cref="LongDescription"/> and <see cref="ShortDescription"/> properties are used to display header. If ShortDescription is not empty string, then <see cref="WeekDisplayStyle.ShortFormat"/> or <see cref="WeekDisplayStyle.AutoShortFormat"/> will use <see cref="ShortDescription"/> to display header instead.
		/// </para>
		/// <seealso cref="ShortDescription"/> <seealso cref="CalendarInfo"/> <seealso cref="UltraCalendarInfo.WeekDisplayStyle"/> 
		/// </remarks>
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_DayOfWeek_P_LongDescription")]
		public string LongDescription
		{
			get
			{
				return this.longDescription;
			}
			set
			{
				// This setter and the setters below raise a notification only when the value
				// actually changes.
				if ( value != this.longDescription )
				{
					this.longDescription = value;

					this.NotifyPropChange( PropertyIds.LongDescription );
				}
			}
		}

		/// <summary>
		/// Returns true when the value should be serialized
		/// </summary>
		protected bool ShouldSerializeLongDescription()
		{
			// A string comparison, so null counts as different from the empty default and is
			// serialized.
			return ((this.longDescription != DayOfWeek.longDescriptionDefault));
		}

		/// <summary>
		/// Restores the property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLongDescription()
		{
			this.LongDescription = DayOfWeek.longDescriptionDefault;
		}

		/// <summary>
		/// Used internally, returns the long description to use
		/// for this day of the week.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LongDescriptionResolved
		{
			// Null or empty falls back to the current culture's day name. The name is looked up on
			// each call, so each thread gets its own culture's name.
			get
			{
				// SSP 8/21/03 UWE427
				// Fetch the day name from the cultureinfo object. This will make this threadsafe
				// so on a multi-threaded server where different threads are using different
				// cultureinfos with differing day names, it'll be correct.
				if ( null == this.longDescription || this.longDescription.Length == 0 )
					return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName( (System.DayOfWeek)this.dayOfWeek );

				return this.longDescription;
			}
		}

		/// <summary>
		/// Gets/sets the short description that will be displayed when viewing Week, Month or Year calendars
		/// if the display style indicates short display (i.e. abreviated days of week).
		/// </summary>
		/// <remarks>
		/// <para class="body">If ShortDescription is set to non-empty string, ShortDescription property will be used for displaying the header if you are using a <see cref="CalendarInfo"/> with WeekDisplayStyle set to either <see cref="WeekDisplayStyle.ShortFormat"/> or <see cref="WeekDisplayStyle.AutoShortFormat"/>.
		/// </para>
		/// <para class="header">Relationship to LongDescription</para>
		/// <para class="body">Please also note that both <see cref="LongDescription"/> and <see cref="ShortDescription"/> properties are used to display header.If ShortDescription is not empty string, then <see cref="WeekDisplayStyle.ShortFormat"/> or <see cref="WeekDisplayStyle.AutoShortFormat"/> will use <see cref="ShortDescription"/> to display header instead.</para>
		/// <seealso cref="LongDescription"/> <seealso cref="CalendarInfo"/> <seealso cref="UltraCalendarInfo.WeekDisplayStyle"/></remarks>
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_DayOfWeek_P_ShortDescription")]
		public string ShortDescription
		{
			get
			{
				return this.shortDescription;
			}
			set
			{
				if ( value != this.shortDescription )
				{
					this.shortDescription = value;

					this.NotifyPropChange( PropertyIds.ShortDescription );
				}
			}
		}

		/// <summary>
		/// Returns true when the value should be serialized
		/// </summary>
		protected bool ShouldSerializeShortDescription()
		{
			return ((this.shortDescription != DayOfWeek.shortDescriptionDefault));
		}

		/// <summary>
		/// Restores the property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShortDescription()
		{
			this.ShortDescription = DayOfWeek.shortDescriptionDefault;
		}

		/// <summary>
		/// Used internally, returns the short description to use
		/// for this day of the week.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ShortDescriptionResolved
		{
			// Null or empty falls back to the current culture's abbreviated day name, looked up on
			// each call.
			get
			{
				// SSP 8/21/03 UWE427
				// Fetch the day name from the cultureinfo object. This will make this threadsafe
				// so on a multi-threaded server where different threads are using different
				// cultureinfos with differing day names, it'll be correct.
				if ( null == this.shortDescription || this.shortDescription.Length == 0 )
					return CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName( (System.DayOfWeek)this.dayOfWeek );

				return this.shortDescription;
			}
		}

		/// <summary>
		/// Gets a value identifying the <see cref="System.DayOfWeek"/> of the specified object.
		/// </summary>
		/// <value><see cref="System.DayOfWeek"/> of the object</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_DayOfWeek_P_DayOfTheWeek")]
		public DayOfWeekEnum DayOfTheWeek
		{
			get
			{
				return this.dayOfWeek;
			}
		}

		/// <summary>
		/// Gets/sets whether the specific time slot is Enabled. If the time slot is not enabled, then the user will not be allowed to 
		/// select it.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_DayOfWeek_P_Enabled")]
		public bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				
				if ( this.enabled != value )
				{
					this.enabled = value;

					this.NotifyPropChange( PropertyIds.Enabled );
				}
			}
		}

		/// <summary>
		/// Determines whether <see cref="Enabled"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="Enabled"/> should be serialized</returns>
		protected bool ShouldSerializeEnabled()
		{
			return ( this.enabled != DayOfWeek.enabledDefault );
		}

		/// <summary>
		/// Resets the <see cref="Enabled"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEnabled()
		{
			this.Enabled = DayOfWeek.enabledDefault;
		}

		/// <summary>
		/// Gets/sets whether the specific time slot is Visible. If a time slot is <see cref="Enabled"/> but not visible, then the
		/// time slot can be selected programmatically.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_DayOfWeek_P_Visible")]
		public bool Visible
		{
			get
			{
				return this.visible;
			}
			set
			{
				
				if ( this.visible != value )
				{
					this.visible = value;

					this.NotifyPropChange( PropertyIds.Visible );
				}
			}
		}

		/// <summary>
		/// Determines whether <see cref="Visible"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="Visible"/> should be serialized</returns>
		protected bool ShouldSerializeVisible()
		{
			return ( this.visible != DayOfWeek.visibleDefault );
		}

		/// <summary>
		/// Resets the <see cref="Visible"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetVisible()
		{
			this.Visible = DayOfWeek.visibleDefault;
		}
		
		/// <summary>Determines whether this day is a work day or not.</summary>
		[LocalizedDescription("LD_DayOfWeek_P_IsWorkDay")]
		public bool IsWorkDay
		{
			get
			{
				return this.isWorkDay;
			}
			set
			{
				if ( this.isWorkDay != value )
				{
					this.isWorkDay = value;

					this.NotifyPropChange( PropertyIds.IsWorkDay );
				}
			}
		}

		/// <summary>
		/// Determines whether <see cref="IsWorkDay"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="IsWorkDay"/> should be serialized</returns>
		protected bool ShouldSerializeIsWorkDay()
		{
            // AS 7/26/06 BR14147
            // The isWorkDay default depends on the day of the week.
            //
            return this.isWorkDay != DayOfWeek.IsWorkDayDefault(this.dayOfWeek);
		}

		/// <summary>
		/// Resets the <see cref="IsWorkDay"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIsWorkDay()
		{
            // AS 7/26/06 BR14147
            // The isWorkDay default depends on the day of the week.
            //
			this.IsWorkDay = DayOfWeek.IsWorkDayDefault(this.dayOfWeek);
		}


		/// <summary>The working hour ranges of this day of the week.</summary>
		public TimeRangesCollection WorkingHours
		{
			get
			{
				// Reading this property always creates the collection. Code that only needs to
				// test for ranges uses ShouldSerializeWorkingHours, which leaves it uncreated.
				if ( null == this.workingHours )
				{
					// we have to create it, since its not part of the core collection

					this.workingHours = new TimeRangesCollection();

					// SSP 6/6/02
					// Fixed a bug. We have to attach to sub object prop change events.
					// Since the developer might change the working hours through code.
					//
					this.workingHours.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.workingHours;
			}
		}
		
		/// <summary>
		/// Returns true if the object should be serialized
		/// </summary>
		public bool ShouldSerializeWorkingHours()
		{
			// A null collection and an empty one both count as default.
			return null != this.workingHours  && this.workingHours.Count > 0;
		}

		/// <summary>
		/// Resets the object back to its default state
		/// </summary>
		public void ResetWorkingHours()
		{
			// If the collection was never created there is nothing to clear. Reading WorkingHours
			// here would create it.
			if ( null != this.workingHours )
			{
				// we don't want to remove all the TimeRanges, so we want to use ClearHelper
				// to ensure we only remove ranges we added as part of this core dayofweek collection
				// JJD 12/19/01
				this.workingHours.ClearHelper(false);

				// SSP 6/6/02
				// Need to detach from the event that we attached to before.
				//
				this.workingHours.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				// set it back to null so we can denote it is default
				this.workingHours = null;
			}
		}

		/// <summary>
		/// Determines whether the specific time slot is observed in Working hours.
		/// </summary>
		/// <param name="timeSlotStart">Time slot start</param>
		/// <param name="timeSlotEnd">Time slot end</param>
		/// <param name="observeTime">When False, the time of the slot is not checked.</param>
		/// <param name="observeWorkingHours">When True, Working Hours are observed.</param>
		/// <param name="observeWorkDayRange">When True, the slot is checked against <see cref="DayOfWeek.WorkDayStartTime"/> and <see cref="DayOfWeek.WorkDayEndTime"/>.</param>
		/// <param name="observeIsWorkDay">When True, the <see cref="DayOfWeek.IsWorkDay"/> setting is observed.</param>
		internal DefaultableBoolean IsInWorkingHours( ref System.TimeSpan timeSlotStart, ref System.TimeSpan timeSlotEnd, bool observeTime, bool observeWorkingHours, bool observeWorkDayRange, bool observeIsWorkDay )
		{
			// Precedence runs in this order. A non-work day is False whatever the time. With the
			// time ignored, the answer is True. Non-empty WorkingHours decide next, then the start
			// and end times. Otherwise Default leaves the decision to the caller.
			if ( observeIsWorkDay )
			{
				if ( !this.IsWorkDay )
					return DefaultableBoolean.False;
			}

			if ( !observeTime )
				return DefaultableBoolean.True;

			
			if ( observeWorkingHours )
			{
				// An empty WorkingHours collection falls through to the start and end time check.
				if ( this.ShouldSerializeWorkingHours( ) )
				{
					TimeRangesCollection workingHours = this.WorkingHours;
					// Example: ranges 09:00–12:00 and 13:00–17:00 with slot 12:00–12:30 give
					// False, even if WorkDayStartTime and WorkDayEndTime cover noon.
					foreach ( TimeRange range in workingHours )
					{
						if ( range.IsInRange( timeSlotStart, timeSlotEnd ) )
							return DefaultableBoolean.True;
					}

					return DefaultableBoolean.False;
				}
			}

			// TimeOfDay drops the date part, so only clock times are compared with the slot.
			if ( observeWorkDayRange )
			{
				// SSP 8/20/03 UWE402
				System.TimeSpan workDayStartTime = this.WorkDayStartTime.TimeOfDay;
				System.TimeSpan workDayEndTime = this.WorkDayEndTime.TimeOfDay;

				return TimeRange.IsTimeSpanInRange( timeSlotStart, timeSlotEnd, workDayStartTime, workDayEndTime )
					? DefaultableBoolean.True : DefaultableBoolean.False;
			}
			
			// Reached only when no enabled rule decided the answer.
			return DefaultableBoolean.Default;
		}

		/// <summary>
		/// Provides a string representation for debugging purposes
		/// </summary>
		public override string ToString()
		{
			// Example for Monday: "DayOfWeek [1] - Monday", with the name resolved through
			// LongDescriptionResolved.
			return string.Format( "DayOfWeek [{0}] - {1}", ((int)this.DayOfTheWeek).ToString("d1"), this.LongDescriptionResolved );
		}

		// AS 7/26/06 BR14147
		// Determines which days are work days by default.
		//
		internal static bool IsWorkDayDefault(DayOfWeekEnum dayOfWeek)
		{
			// The constructors, the deserializer, ResetIsWorkDay and ShouldSerializeIsWorkDay all
			// use this method, so they agree on each day's default.
			switch (dayOfWeek)
			{
				case DayOfWeekEnum.Sunday:
				case DayOfWeekEnum.Saturday:
					return false;
				default:
					return true;
			}
		}

		#region WorkDayStartTime

		/// <summary>
		/// Indicates the start time for work day.
		/// </summary>
		[Editor(typeof(TimeUIEditorDropdown), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter( typeof(TimeTypeConverter) )]
		public System.DateTime WorkDayStartTime
		{
			get
			{
				return this.workDayStartTime;
			}
			// The date is stripped before the comparison, so the same time on another date counts
			// as no change.
			set
			{
				// Remove date information from the value.
				//
				System.DateTime dt = UltraCalendarInfo.RemoveDate( value );

				if ( dt != this.workDayStartTime )
				{
					UltraCalendarInfo owningCalInfo = this.CalendarInfo;
					bool doesItHaveNonDefaultLogicalDay = null != owningCalInfo && owningCalInfo.IsLogicalDayDifferent;
					// With a logical day in effect, a time that falls in no logical day snaps to
					// the logical day's start, measured on today's date. In this branch the start
					// is not compared with the end.
					if ( doesItHaveNonDefaultLogicalDay )
					{
						System.DateTime today = DateTime.Today;
						System.DateTime logicalDayStartTime = today, logicalDayEndTime = today;
						// If the value passed in does not intersect with the logical day, then set the value
						// to the logical day's start time.
						//
						owningCalInfo.GetLogicalDayExtent( today, out logicalDayStartTime, out logicalDayEndTime );
						if ( !owningCalInfo.DoesDateIntersectWithAnyLogicalDay( dt ) )
							dt = UltraCalendarInfo.RemoveDate( logicalDayStartTime );
					}
					else
					{
						// If the new WorkDayStartTime is more than WorkDayEndTime, then set the 
						// WorkDayEndTime to that of the new work day start time.
						//
						if ( dt > this.workDayEndTime )	this.workDayEndTime = dt;
					}

					this.workDayStartTime = dt;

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
			return this.workDayStartTime != UltraCalendarInfo.workDayStartTimeDefault;
		}

		/// <summary>
		/// Resets the <see cref="WorkDayStartTime"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWorkDayStartTime()
		{
			// The reset goes through the setter, so the end time may move with it.
			this.WorkDayStartTime = UltraCalendarInfo.workDayStartTimeDefault;
		}

		#endregion // WorkDayStartTime

		#region WorkDayEndTime

		/// <summary>
		/// Indicates the end time for work day.
		/// </summary>
		[Editor(typeof(TimeUIEditorDropdown), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter( typeof(TimeTypeConverter) )]
		public System.DateTime WorkDayEndTime
		{
			get
			{
				return this.workDayEndTime;
			}
			// The date is stripped before the comparison, as in WorkDayStartTime.
			set
			{
				// Remove date information from the value.
				//
				System.DateTime dt = UltraCalendarInfo.RemoveDate( value );

				if ( dt != this.workDayEndTime )
				{
					UltraCalendarInfo owningCalInfo = this.CalendarInfo;
					bool doesItHaveNonDefaultLogicalDay = null != owningCalInfo && owningCalInfo.IsLogicalDayDifferent;
					// A time outside every logical day snaps to the logical day's end. In this
					// branch the end is not compared with the start.
					if ( doesItHaveNonDefaultLogicalDay )
					{
						System.DateTime today = DateTime.Today;
						System.DateTime logicalDayStartTime = today, logicalDayEndTime = today;
						// If the value passed in does not intersect with the logical day, then set the value
						// to the logical day's end time.
						//
						owningCalInfo.GetLogicalDayExtent( today, out logicalDayStartTime, out logicalDayEndTime );
						if ( !owningCalInfo.DoesDateIntersectWithAnyLogicalDay( dt ) )
							dt = UltraCalendarInfo.RemoveDate( logicalDayEndTime );
					}
					else
					{
						// If the new value is less than the work day start time, then make the work day 
						// start time the same as the work day end time.
						//
						if ( dt < this.workDayStartTime ) this.workDayStartTime = dt;
					}
					
					this.workDayEndTime = dt;
					
					this.NotifyPropChange( PropertyIds.WorkDayEndTime );
				}
			}
		}

		/// <summary>
		/// Returns true if the object should be serialized
		/// </summary>
		public bool ShouldSerializeWorkDayEndTime()
		{
			return this.workDayEndTime != UltraCalendarInfo.workDayEndTimeDefault;
		}

		/// <summary>
		/// Resets the object back to its default state
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWorkDayEndTime()
		{
			// The reset goes through the setter, so the start time may move with it.
			this.WorkDayEndTime = UltraCalendarInfo.workDayEndTimeDefault;
		}

		#endregion // WorkDayEndTime
	
		#region DayOfWeekTypeConverter Class

		/// <summary>
		/// Type converter for DayOfWeek class.	Used at design-time to convert object to and from code.
		/// </summary>
		public sealed class DayOfWeekTypeConverter : ExpandableObjectConverter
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
					// An InstanceDescriptor lets the designer emit a constructor call for this
					// object in generated code.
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
					// A null destination type throws before any conversion is attempted.
					throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_28") ) ;
				}

				// We only care about code serialization here.
				if(destinationType == typeof(InstanceDescriptor) && value is DayOfWeek) 
				{
					// If we've been to this point, just create the InstanceDescriptor
					DayOfWeek dayOfWeek							= (DayOfWeek)value;
	
					// Looks up the public constructor that takes System.DayOfWeek. If it is not
					// found, the base converter handles the value.
					ConstructorInfo ctor	= typeof(DayOfWeek).GetConstructor(new Type[]{typeof(System.DayOfWeek)});

					if(null != ctor)
					{
						// Cast to the framework enum so the argument matches that constructor's
						// parameter type.
						object[] arguments = {(System.DayOfWeek)dayOfWeek.dayOfWeek };
						// false marks the description as incomplete, so the designer also writes
						// the object's other properties.
						return new InstanceDescriptor( ctor, arguments, false );
					}
				}
				else
					Debug.WriteLine(destinationType);  // here our diagnostic print statement
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
		#endregion // DayOfWeekTypeConverter
	}
}
