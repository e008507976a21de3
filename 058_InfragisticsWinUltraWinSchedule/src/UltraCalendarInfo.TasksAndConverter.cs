/*
 * Provides the task, custom-column, activity, designer-notification and naming helpers of the
 * calendar component, plus its settings class and type converter. GetClosestWorkTime passes its
 * date to Task.CalculateTaskEndpointHelper with a zero duration and reports a non-work-day hit.
 * OnWorkingHoursChanged drops the cached work-days-per-week value and the tasks' cached time
 * values. CustomTaskColumns is created on first read, and the IProvideCustomColumns member hands
 * out that same collection. While designer notifications are disabled, a change is only recorded,
 * and a single notification is sent once they are re-enabled.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;


namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarInfo : System.ComponentModel.Component, Infragistics.Shared.IUltraLicensedComponent, System.Configuration.IPersistComponentSettings, IProvideCustomColumns, IUltraComponent
	{

	#region Tasks

        /// <summary>
        /// Returns closest work time depending on the working hours/non-work hours settings.
        /// </summary>
        /// <param name="value">Date to return closest date for.</param>
        /// <param name="later">If true of non-work time will be advanced to the next work time. If false then non-work times will be backed off to the end of the previous work time.</param>
        /// <param name="isNonWorkDay">This parameter is set to true if the date passed into value is a non-work day based on the working hours/non-work hours settings on the control.</param>
        /// <returns>Closest work time based on the current working hours/non-work hours settings on the control and if no work days are set, then the date passed into the value parameter will 
        /// be returned back.</returns>
        [ Infragistics.InfragisticsFeature( Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode" ) ]
		public DateTime GetClosestWorkTime( DateTime value,  bool later, out bool isNonWorkDay )
		{
			// These starting values are placeholders: the helper must assign all three through its
			// out parameters before they are read.
			DateTime result = value;
			Task.WorkTimeHitTest hitTest = Task.WorkTimeHitTest.InRange;
			TimeSpan timeSpanRemainder = TimeSpan.Zero;

			// Only the direction depends on later: true steps Forward, false steps Backward. The
			// duration passed is TimeSpan.Zero in hours, so no span is added, and the returned
			// remainder is discarded.
			Task.CalculateTaskEndpointHelper( this, value, later ? DateNavigationDirection.Forward : DateNavigationDirection.Backward, true,
				TimeSpan.Zero, TimeSpanFormat.Hours, out result, out timeSpanRemainder, out hitTest );

			// Only the NonWorkDay hit sets the flag. InRange or any other hit leaves it false,
			// even when result differs from value.
			isNonWorkDay = hitTest == Task.WorkTimeHitTest.NonWorkDay;

			return result;
		}

		/// <summary>
		/// Setting workDaysPerWeek to null is what forces it to be worked out again. The tasks'
		/// cached time values are cleared only when ShouldSerializeTasks returns true; otherwise
		/// the Tasks property is never read here.
		/// </summary>
		internal void OnWorkingHoursChanged( bool recalculateWorkDaysPerWeek )
        {    
			if ( recalculateWorkDaysPerWeek )
                this.workDaysPerWeek = null;

			if ( this.ShouldSerializeTasks( ) )
				Task.ClearCachedTimeProperties( this.Tasks );
		}

	#endregion // Tasks

	#region CustomTaskColumns

        /// <summary>
        /// Returns the collection object that holds the custom columns that were added by the
        /// user to display in the UltraCalendarInfo object.
        /// </summary>
        [ LocalizedDescription( "LD_UltraCalendarInfo_P_CustomTaskColumns" ) ]
		[ LocalizedCategory( "LC_Behavior" ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
        [ Editor( "Infragistics.Win.UltraWinSchedule.Design.TaskColumnsCollectionEditor, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral", typeof( System.Drawing.Design.UITypeEditor ) ) ]
		[ Infragistics.InfragisticsFeature( Version = "11.2", FeatureName = "GanttView Custom Columns" ) ]
		public TaskColumnsCollection CustomTaskColumns
		{
			get
			{
				// The collection is built lazily on first access. The property-change handler is
				// attached once, at creation, so edits inside the collection reach
				// SubObjectPropChangeHandler.
				if ( this.customTaskColumns == null )
				{
					this.customTaskColumns = new Infragistics.Win.UltraWinSchedule.TaskColumnsCollection( this );
					this.customTaskColumns.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.customTaskColumns;
			}
		}

		/// <summary>
		/// Called by code dom seriaizer to determine if it should generate code for serialization.
		/// </summary>
		/// <returns>True of columns collection is not null and has at least one item in it.</returns>
		protected bool ShouldSerializeCustomTaskColumns( )
		{
			// Reading the field rather than the property avoids creating an empty collection just
			// to answer this check.
			return null != this.customTaskColumns && this.customTaskColumns.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the columns collection.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetCustomTaskColumns( ) 
		{
			// Clearing happens only when the collection exists and reports content. A reset on a
			// never-used component therefore creates nothing.
			if ( null != this.customTaskColumns && this.customTaskColumns.ShouldSerialize( ) )
			{
				this.customTaskColumns.Clear( );
			}
		}

        #endregion // CustomTaskColumns
 
	#region Activities - Appointments, Holidays, Notes

		/// <summary>
		/// Visits each cached Year in yearHash and asks it to drop its subset for the given
		/// activity type. It does nothing when no years have been cached, and entries that are not
		/// Year objects are skipped.
		/// </summary>
		internal void ResetActivitySubsets( ActivityTypeEnum activityType )
		{
			if ( null == this.yearHash )
				return;

			foreach ( object o in this.yearHash.Values )
			{
				Year year = o as Year;

				if ( null == year )
					continue;

				year.ResetActivitySubsets( activityType );
			}

		}

		/// <summary>
		/// Disposes and sets to null only the one ref argument that matches activityType; the other
		/// two are left as they were. Because the arguments are ref, the caller's own fields become
		/// null. A null field, or a type outside the three cases, makes this a no-op.
		/// </summary>
		internal static void ResetActivitySubset( ActivityTypeEnum activityType,
			ref AppointmentsSubsetCollection appointments, ref HolidaysSubsetCollection holidays,
			ref NotesSubsetCollection notes )
		{
			switch ( activityType )
			{
				case ActivityTypeEnum.Appointment:
				{
					if ( null != appointments )
					{
						appointments.Dispose( );
						appointments = null;
					}
					
					break;
				}
				case ActivityTypeEnum.Holiday:
				{
					if ( null != holidays )
					{
						holidays.Dispose( );
						holidays = null;
					}

					break;
				}
				case ActivityTypeEnum.Note:
				{
					if ( null != notes )
					{
						notes.Dispose( );
						notes = null;	
					}
					
					break;
				}
			}
		}

        #region NewAppointmentOnDoubleClickDel

        /// <summary>
        /// Delegate that gives a way to customize a new Appointment before it is created.
        /// </summary>
		public delegate Appointment NewAppointmentOnDoubleClickDel( Appointment suggestedApt );

        #endregion // NewAppointmentOnDoubleClickDel

        #endregion // Activities - Appointments, Holidays, Notes

        #region IProvideCustomColumns Members

        /// <summary>
        /// Goes through the public property, so reading it through the interface also creates the
        /// collection if needed.
        /// </summary>
        Infragistics.Win.UltraWinSchedule.TaskColumnsCollection IProvideCustomColumns.TaskColumnsCollection
        {
            get
            {
                return this.CustomTaskColumns;
            }
        }

        #endregion

        #region IUltraComponent Members


        bool IUltraComponent.DesignerChangeNotificationsEnabled
        {
            get { return this.designerChangeNotificationsEnabled; }
            set
            {
                // Only a real change of state has any effect; assigning the current value does
                // nothing.
                if (this.designerChangeNotificationsEnabled != value)
                {
                    this.designerChangeNotificationsEnabled = value;

                    // A change that was suppressed while notifications were off is replayed here
                    // as one notification, and the flag is cleared so it is not replayed twice.
                    if (this.designerChangeNotificationSuppressed && this.designerChangeNotificationsEnabled)
                    {
                        this.designerChangeNotificationSuppressed = false;
                        this.NotifyDesignEnvironmentOfChange();
                    }
                }
            }
        }

        /// <summary>
        /// Notifies the DesignTime environment (i.e. form designer) that the contents of the 
        /// control has changed.
        /// </summary>
        protected void NotifyDesignEnvironmentOfChange()
        {
            // While notifications are disabled, the change is only remembered, so the setter above
            // can report it later.
            if (!((IUltraComponent)this).DesignerChangeNotificationsEnabled)
            {
                this.designerChangeNotificationSuppressed = true;
            }
            else if (this.DesignMode)
            {
                // Outside design mode no service is looked up and nothing is reported.
                try
                {
                    System.ComponentModel.Design.IComponentChangeService componentChangeService =
                        this.GetService(typeof(System.ComponentModel.Design.IComponentChangeService)) as System.ComponentModel.Design.IComponentChangeService;

                    if (componentChangeService != null)
                    {
                        // Calling Changing and then Changed with a null member tells the designer
                        // the component as a whole changed, which marks the form as modified.
                        componentChangeService.OnComponentChanging(this, null);
                        componentChangeService.OnComponentChanged(this, null, null, null);
                    }
                }
                catch (System.Exception)
                {
                    // We'll swallow any exceptions that could occur from notifying the 
                    // environment of the change since the change has already been made.
                }
            }
        }

        #endregion

        #region GetDayOfWeekName

        /// <summary>
        /// Only ShortDescription and LongDescription are handled. Any other id triggers Debug.Fail
        /// in debug builds, and the method returns an empty string.
        /// </summary>
        internal static string GetDayOfWeekName(UltraCalendarInfo calendarInfo, System.DayOfWeek dayOfWeek, PropertyIds propertyId)
        {
            string tmp = String.Empty;
            switch (propertyId)
            {
                case PropertyIds.ShortDescription:
                case PropertyIds.LongDescription:
                    {
                        // With a calendar, the name comes from that DaysOfWeek entry's resolved
                        // description. Without one, it falls back to the enum's name, for example
                        // "Monday", whatever the culture.
                        if (calendarInfo != null)
                        {
                            switch (propertyId)
                            {
                                case PropertyIds.ShortDescription:
                                    tmp = calendarInfo.DaysOfWeek[dayOfWeek].ShortDescriptionResolved;
                                    break;
                                case PropertyIds.LongDescription:
                                    tmp = calendarInfo.DaysOfWeek[dayOfWeek].LongDescriptionResolved;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                            tmp = dayOfWeek.ToString();
                        break;
                    }
                default:
                    {
                        string strAssertMsg = String.Format("UltraCalendarInfo.GetDayOfWeekName does not support '{0}'", propertyId);
                        Debug.Fail(strAssertMsg);						
                        break;
                    }
            }

            return tmp;
        }

        #endregion // GetDayOfWeekName

        #region GetMonthName

        /// <summary>
        /// Uses the same scheme as GetDayOfWeekName: the resolved descriptions of MonthsOfYear when
        /// a calendar is given, otherwise the current culture. Unsupported ids fail a debug
        /// assertion and return an empty string.
        /// </summary>
        internal static string GetMonthName(UltraCalendarInfo calendarInfo, int monthNumber, PropertyIds propertyId)
        {
            string tmp = String.Empty;
            switch (propertyId)
            {
                case PropertyIds.ShortDescription:
                case PropertyIds.LongDescription:
                    {
                        if (calendarInfo != null)
                        {
                            switch (propertyId)
                            {
                                case PropertyIds.ShortDescription:
                                    tmp = calendarInfo.MonthsOfYear[monthNumber].ShortDescriptionResolved;
                                    break;
                                case PropertyIds.LongDescription:
                                    tmp = calendarInfo.MonthsOfYear[monthNumber].LongDescriptionResolved;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                            tmp = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(monthNumber);
                        break;
                    }
                default:
                    {
                        string strAssertMsg = String.Format("UltraCalendarInfo.GetMonthName does not support '{0}'", propertyId);
                        Debug.Fail(strAssertMsg);						
                        break;
                    }
            }

            return tmp;
        }

        #endregion // GetMonthName

        #region VerifyBoundTasks

        /// <summary>
        /// When tasks are bound to data, the binding is asked to sync through SyncCallback. Without
        /// a binding this does nothing.
        /// </summary>
        internal void VerifyBoundTasks()
        {
            if (null != this.dataBindingsForTasks)
                this.dataBindingsForTasks.SyncCallback();
        }

        #endregion // VerifyBoundTasks

        #region UltraCalendarInfoApplicationSettings
        /// <summary>
        /// Holds two user-scoped settings under one fixed group name, so every instance's values
        /// are grouped together. The owner and settingsKey passed to the base decide which saved
        /// entry an instance reads and writes.
        /// </summary>
        [SettingsGroupName("Infragistics.Win.UltraWinSchedule.UltraCalendarInfo")]
        public class UltraCalendarInfoApplicationSettings : UltraApplicationSettingsBase
        {
            public UltraCalendarInfoApplicationSettings(System.ComponentModel.IComponent owner, string settingsKey)
                : base(owner, settingsKey) { }
            [System.Configuration.UserScopedSetting]
            public Byte[] BinaryData
            {
                // The value is stored under the key "BinaryData" in the base settings store. The
                // cast throws InvalidCastException if a value of another type is stored there.
                get { return (Byte[])this["BinaryData"]; }
                set { this["BinaryData"] = value; }
            }

            [System.Configuration.UserScopedSetting]
            public String XmlData
            {
                // The value is stored under the key "XmlData", alongside the binary form, and a
                // non-string stored value makes the cast throw.
                get { return (String)this["XmlData"]; }
                set { this["XmlData"] = value; }
            }
        }
        #endregion //UltraCalendarInfoApplicationSettings
    }

    #region CalendarInfoConverter

    /// <summary>
    /// The converter is hidden from the code editor's member lists. It is bound to
    /// UltraCalendarInfo through the base constructor.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public class CalendarInfoConverter : ComponentConverter
    {
        public CalendarInfoConverter()
            : base(typeof(UltraCalendarInfo))
        {
        }

        /// <summary>
        /// Returning false tells property grids that the component's properties cannot be expanded
        /// through this converter.
        /// </summary>
        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }
    } 

    #endregion // CalendarInfoConverter
}
