using System;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region ClassCalendarInfoStreamer
	/// <summary>
	/// This class is used to serialize CalendarInfo Years information.
	/// </summary>
	[Serializable()]
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class CalendarInfoStreamer : ISerializable
	{
		private UltraCalendarInfo owningCalendarInfo = null;
		private Year[] deserializedYears = null;

		internal CalendarInfoStreamer( UltraCalendarInfo owningCalendarInfo )
		{
			this.owningCalendarInfo = owningCalendarInfo;
		}

		protected CalendarInfoStreamer( SerializationInfo info, StreamingContext context )
		{
			int counter = 0;
			SerializationInfoEnumerator iter = info.GetEnumerator( );
					
			while ( iter.MoveNext( ) )
			{			 
				SerializationEntry entry = iter.Current;
                                				
				if ( entry.ObjectType == typeof( Year ) )
				{
					Year year = (Year)Utils.DeserializeProperty( entry, typeof( Year ), null );
					this.deserializedYears[counter] = year;
					counter++;
				}
				else
				{
					switch ( entry.Name )
					{
						case "count":
							int count = (int)Utils.DeserializeProperty( entry, typeof( int ), 0 );
							this.deserializedYears = new Year[count];
							break;

						default:
#if DEBUG
							System.Diagnostics.Debug.Assert( false, "Invalid entry in year de-serialization ctor" );
#endif
							break;						
					}
				}								
			}					
		}

		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if ( this.owningCalendarInfo == null ) return;			
			
			Utils.SerializeProperty( info, "count", owningCalendarInfo.YearHash.Count );

			foreach ( DictionaryEntry entry in owningCalendarInfo.YearHash )
			{
				if ( ( (Year)entry.Value ).ShouldSerialize( ) )
				{
					Utils.SerializeProperty( info, ((Year)entry.Value).YearNumber.ToString( ), (Year)entry.Value );	
				}				
			}		
		}
		internal Year[] DeserializedYears
		{
			get
			{
				return this.deserializedYears;
			}
		}
	}
	#endregion    //CalendarInfoStreamer

	#region ClassCalendarInfoStreamerAllProps
	/// <summary>
	/// This class is used to serialize CalendarInfo All information.
	/// </summary>
	[Serializable()]
	public class CalendarInfoStreamerAllProps : ISerializable
	{
		private UltraCalendarInfo owningCalendarInfo = null;

		internal AppearancesCollection appearances = null;
		internal DateTime minDate = UltraCalendarInfo.minDateDefault;
		internal DateTime maxDate = UltraCalendarInfo.maxDateDefault;
		internal int maxSelectedDays = 500;
		internal System.Globalization.CalendarWeekRule weekRule = System.Globalization.CalendarWeekRule.FirstFourDayWeek;
		internal FirstDayOfWeek firstDayOfWeek = FirstDayOfWeek.Default;
		internal AppointmentsCollection appointments = null;
		internal HolidaysCollection holidays = null;
		internal NotesCollection notes = null;
		internal DaysOfWeekCollection daysOfWeek = null;
		internal DaysOfMonthCollection daysOfMonth = null;
		internal DaysOfYearCollection daysOfYear = null;
		internal MonthsOfYearCollection monthsOfYear = null;
		internal WeeksOfYearCollection weeksOfYear = null;
		internal object tagValue = null;
		internal CalendarInfoStreamer calendarInfoStreamer = null;
		internal SelectType selectTypeActivity = SelectType.ExtendedAutoDrag;
		internal SelectType selectTypeDay = SelectType.Extended;
		internal DateTime workDayStartTime = UltraCalendarInfo.workDayStartTimeDefault;
		internal DateTime workDayEndTime = UltraCalendarInfo.workDayEndTimeDefault;
		internal System.Drawing.Image reminderImage = null;
		internal bool allowAllDayaEvents = true;

		internal bool appointmentActionsEnabled = true;

		internal OwnersCollection owners = null;

		internal bool allowRecurringAppointments = false;

		private CalendarInfoCategories categories = CalendarInfoCategories.None;

		internal TimeSpan logicalDayOffset = TimeSpan.Zero;
		internal TimeSpan logicalDayDuration = UltraCalendarInfo.defaultLogicalDayDuration;

		internal RootTasksCollection tasks = null;
		internal ProjectsCollection projects = null;
		internal CalendarDateSettingsCollection dateSettings = null;
		internal TaskWorkingHourMode taskWorkingHourMode = TaskWorkingHourMode.Manual;
		internal TimeSpan taskDurationWorkingTimePerDay = TimeSpan.Zero;

		internal TaskColumnsCollection customTaskColumns = null;

		internal AllDayEventEndTimeBoundary allDayEventEndTimeBoundary = AllDayEventEndTimeBoundary.PreviousDay;

		internal CalendarInfoStreamerAllProps( UltraCalendarInfo owningCalendarInfo,
											CalendarInfoCategories categories )
		{
			this.owningCalendarInfo = owningCalendarInfo;
			this.categories = categories;
		}

		protected CalendarInfoStreamerAllProps( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator iter = info.GetEnumerator( );
					
			while ( iter.MoveNext( ) )
			{			 
				SerializationEntry entry = iter.Current;

				switch ( entry.Name )
				{
					case "Appearances" :
						this.appearances = (AppearancesCollection)Utils.DeserializeProperty( entry, typeof( AppearancesCollection ), this.appearances );
						break;

					case "AppointmentActionsEnabled":
						this.appointmentActionsEnabled = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.appointmentActionsEnabled );
						break;

					case "AllowRecurringAppointments":
						this.allowRecurringAppointments = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.allowRecurringAppointments );
						break;

					case "Appointments":
						this.appointments = (AppointmentsCollection)Utils.DeserializeProperty( entry, typeof( AppointmentsCollection ), this.appointments );
						break;
					
					case "CalendarInfoStreamer":
						this.calendarInfoStreamer = (CalendarInfoStreamer)Utils.DeserializeProperty( entry, typeof( CalendarInfoStreamer ), this.calendarInfoStreamer );
						break;

					case "DaysOfWeek":
						this.daysOfWeek = (DaysOfWeekCollection)Utils.DeserializeProperty( entry, typeof( DaysOfWeekCollection ), this.daysOfWeek );
						break;

					case "DaysOfMonth":
						this.daysOfMonth = (DaysOfMonthCollection)Utils.DeserializeProperty( entry, typeof( DaysOfMonthCollection ), this.daysOfMonth );
						break;

					case "DaysOfYear":
						this.daysOfYear = (DaysOfYearCollection)Utils.DeserializeProperty( entry, typeof( DaysOfYearCollection ), this.daysOfYear );
						break;

					case "MonthsOfYear":
						this.monthsOfYear = (MonthsOfYearCollection)Utils.DeserializeProperty( entry, typeof( MonthsOfYearCollection ), this.monthsOfYear );
						break;

					case "WeeksOfYear":
						this.weeksOfYear = (WeeksOfYearCollection)Utils.DeserializeProperty( entry, typeof( WeeksOfYearCollection ), this.weeksOfYear );
						break;
					
					case "FirstDayOfWeek":
						this.firstDayOfWeek = (FirstDayOfWeek)Utils.DeserializeProperty( entry, typeof( FirstDayOfWeek ), this.firstDayOfWeek );
						break;

					case "Holidays":
						this.holidays = (HolidaysCollection)Utils.DeserializeProperty( entry, typeof( HolidaysCollection ), this.holidays );
						break;

					case "MaxDate":
						this.maxDate = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.maxDate );
						break;

					case "MaxSelectedDays":
						this.maxSelectedDays = (int)Utils.DeserializeProperty( entry, typeof( int ), this.maxSelectedDays );
						break;

					case "MinDate":
						this.minDate = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.minDate );
						break;

					case "Owners":
						this.owners = (OwnersCollection)Utils.DeserializeProperty( entry, typeof( OwnersCollection ), this.owners );
						break;

					case "Notes":
						this.notes = (NotesCollection)Utils.DeserializeProperty( entry, typeof( NotesCollection ), this.notes );
						break;

					case "SelectTypeActivity":
						this.selectTypeActivity = (SelectType)Utils.DeserializeProperty( entry, typeof( SelectType ), this.selectTypeActivity );
						break;

					case "SelectTypeDay":
						this.selectTypeDay = (SelectType)Utils.DeserializeProperty( entry, typeof( SelectType ), this.selectTypeDay );
						break;

					case "Tag":
						this.tagValue = Utils.DeserializeObjectProperty( entry );
						break;

					case "WeekRule":
						this.weekRule = (CalendarWeekRule)Utils.DeserializeProperty( entry, typeof( CalendarWeekRule ), this.weekRule );
						break;

					case "WorkDayStartTime":
						this.workDayStartTime = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.workDayStartTime );
						break;

					case "WorkDayEndTime":
						this.workDayEndTime = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.workDayEndTime );
						break;

					case "ReminderImage":
						this.reminderImage = (System.Drawing.Image)Utils.DeserializeProperty( entry, typeof( System.Drawing.Image ), this.reminderImage );
						break;

					case "AllowAllDayEvents":
						this.allowAllDayaEvents = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.allowAllDayaEvents );
						break;

					case "LogicalDayOffset":
						this.logicalDayOffset = (TimeSpan)Utils.DeserializeProperty( entry, typeof( TimeSpan ), this.logicalDayOffset );
						break;

					case "LogicalDayDuration":
						this.logicalDayDuration = (TimeSpan)Utils.DeserializeProperty( entry, typeof( TimeSpan ), this.logicalDayDuration );
						break;

					case "Tasks":
						this.tasks = (RootTasksCollection)Utils.DeserializeProperty( entry, typeof( RootTasksCollection ), this.tasks );
						break;

					case "Projects":
						this.projects = (ProjectsCollection)Utils.DeserializeProperty( entry, typeof( ProjectsCollection ), this.projects );
						break;

					case "DateSettings":
						this.dateSettings = (CalendarDateSettingsCollection)Utils.DeserializeProperty( entry, typeof( CalendarDateSettingsCollection ), this.dateSettings );
						break;

					case "TaskWorkingHourMode":
						this.taskWorkingHourMode = (TaskWorkingHourMode)Utils.DeserializeProperty( entry, typeof( TaskWorkingHourMode ), this.taskWorkingHourMode );
						break;

					case "TaskDurationWorkingTimePerDay":
						this.taskDurationWorkingTimePerDay = (TimeSpan)Utils.DeserializeProperty( entry, typeof( TimeSpan ), this.taskDurationWorkingTimePerDay );
						break;

					case "CustomTaskColumns":
						this.customTaskColumns = (TaskColumnsCollection)Utils.DeserializeProperty( entry, typeof( TaskColumnsCollection ), this.customTaskColumns );
						break;

					case "AllDayEventEndTimeBoundary":
						this.allDayEventEndTimeBoundary = (AllDayEventEndTimeBoundary)Utils.DeserializeProperty(entry, typeof(AllDayEventEndTimeBoundary), this.allDayEventEndTimeBoundary);
						break;
						
					default :
#if DEBUG
						System.Diagnostics.Debug.Assert( false, "Invalid entry in CalendarInfoStreamAllProps de-serialization ctor" );
#endif
						break;						
					
				}																				
			}					
		}

        [ SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter ) ]		
        void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {
            this.owningCalendarInfo.SerializationHelper(info, context, this.categories);
        }
	}
	#endregion    //CalendarInfoStreamerAllProps
}
