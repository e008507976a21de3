using System;
using System.ComponentModel;
using System.Collections;
using System.Configuration;
using System.Text;
using System.Resources;
using System.IO;
using System.Runtime.InteropServices;
using System.Globalization;


using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Touch;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
	/// The UltraCalendarInfo stores all the data which will be used with calendar controls, which are UltraCalendarDay, UltraCalendarMonth and UltraCalendarCombo.
	/// </summary>
    public partial class UltraCalendarInfo : Component, IUltraLicensedComponent, IPersistComponentSettings, IProvideCustomColumns, IUltraComponent
	{
		#region Events

		#region AfterSelectedDateRangeChange

		/// <summary>
		/// Occurs after the currently selected date range has been changed.
		/// </summary>
		/// <seealso cref="UltraCalendarInfo.SelectedDateRanges"/>
		/// <seealso cref="UltraCalendarInfo.SelectedDateRange"/>
		/// <seealso cref="UltraCalendarInfo.ActiveDay"/>
		/// <seealso cref="BeforeSelectedDateRangeChange"/>

		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterSelectedDateRangeChange")]
		[LocalizedCategory("LC_StateChanged")]
		public event EventHandler AfterSelectedDateRangeChange;

		/// <summary>
		/// Invokes the AfterSelectedDateRangeChange event handler. Raised after the currently selected date range has been changed.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="UltraCalendarInfo.AfterSelectedDateRangeChange"/>
		protected virtual void OnAfterSelectedDateRangeChange(System.EventArgs e)
		{
            // Check for subscribers first so that an event with no listeners never touches the
            // EventManager's in-progress counters.
            if (this.AfterSelectedDateRangeChange == null)
                return;

            // The EventManager can block this event. It returns false, for example, while the
            // event is disabled or already in progress. A blocked event is dropped silently and is
            // not queued.
            if (!this.EventManager.CanFireEvent(Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AfterSelectedDateRangeChange))
                return;

			// The in-progress count is raised before the handlers run, so any re-entrant firing of
			// the same event from inside a handler is seen by CanFireEvent.
			this.EventManager.IncrementInProgress( 
                Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AfterSelectedDateRangeChange );

			// The try/finally keeps the increment and decrement paired even when a handler throws.
			// Without it the count would stay raised and CanFireEvent could keep rejecting this
			// event.
			try{
				this.AfterSelectedDateRangeChange( this, e );
			}
			finally
			{
                this.EventManager.DecrementInProgress( 
                    Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AfterSelectedDateRangeChange );
			}
		}

		#endregion AfterSelectedDateRangeChange

		#region ValidateAppointment

		/// <summary>
		/// Occurs when the appointment is about to be created, deleted or saved. You can write validation rules to check the new appointment's datas and then create, delete or save the appointment yourself.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the control's EditType was set to AppointmentEditType.EditWhenAppointmentActionActivated, the user can
		/// invoke the following actions:</p>
		/// <ul>
		/// <li>CreateAppointment - Invoked when the user clicks the "Save" button in the appointment's dialog.<br />
		/// In the ValidateAppointment event handler, use e.Action == CalendarAction.CreateAppointment to validate a new appointment's data.<br />
		/// To verify whether all the data is valid or not, you can use the appointment's new datas as in the following code:<br />
		/// <div class="scCode"><pre class="scCodeRuby">
        ///   Sub UltraCalendarInfo1_ValidateAppointment( ByVal sender As Object, ByVal e As Infragistics.Win.UltraWinSchedule.ValidateAppointmentEventArgs ) Handles UltraCalendarInfo1.ValidateAppointment
        ///      If e.Action = CalendarAction.CreateAppointment Xor ( e.Appointment.MyData = "Meeting" Xor e.Appointment.Reminder = True  ) Then
        ///          'Validation was not succeed, create appointment
        ///          Dim newAppointment As Appointment = e.Appointment
        ///          UltraCalendarInfo1.Appointments.Add( newAppointment )
        ///          'cancel the event, tell the Infragistics Scheduler 
        ///          'don't add appointment to the Calendar this time
        ///          e.Cancel = True
        ///      End If
        ///   End Sub
        /// </pre>
		/// <pre class="scCodeCs">
		/// public voidUltraCalendarInfo1_ValidateAppointment( object sender, Infragistics.Win.UltraWinSchedule.ValidateAppointmentEventArgs e )
		/// {
		///     if ( e.Action == CalendarAction.CreateAppointment
		///             ^ ( ( e.Appointment.MyData == ItemEnum.Meeting )
		///             ^ ( e.Appointment.Reminder == true ) ) )
		///     {
		///         //Validation was not succeed, create appointment
		///         Appointment newAppointment = e.Appointment;
		///         ultraCalendarInfo1.Appointments.Add( newAppointment );
		///         //cancel the event, tell the UltraWinSchedule
		///         //don't add appointment to the Calendar this time
		///         e.Cancel = true;
		///     }
		/// }</pre>
		/// </div></li>
		/// <li>DeleteAppointment - Invoked when the user clicks the "Delete" button or when the method UltraCalendarBase.DeleteAppointment is called in the appointment dialog.<br />
		/// In the ValidateAppointment event handler, use e.Action == CalendarAction.DeleteAppointment to validate the appointment which will be deleted.</li>
		/// <li>SaveAppointment - Invoked when the user clicks the "Save" button or any invoked action on the appointment when user is trying to edit an existed appointment.<br />
		/// In the ValidateAppointment event handler, use e.Action == CalendarAction.SaveAppointment to validate datas of the appointment which was edited.</li>
		/// </ul>
		/// <p class="note"><b>Note: </b> If any data which will be validated was not valid, for example, the datas generated a new overlay in a resource calendar. You could set e.Cancel to true, then the Calendar will tell the user the problem of the data.<br />
		/// You can also use UltraCalendarBase.DeleteAppointment to delete the appointment directly in the ValidateAppointmentEvent, you can delete the appointment manually, or use the UltraCalendarBase.DeleteAppointment method to delete the appointment you want.
		/// Also, the e.IsAppointmentValid property will be set to True after this event has been completed successfully.<br />
		/// If a new appointment has been diapproved, the calendar will remain the original data of the appointment.</p>
		/// <p class="note"><b>Note: </b> In the range when the events try to get the validation of the appointments' data, all the data changes will be disapproved to create, save or delete the appointments, include press Esc key to exit the appointment's dialog or user perform other actions in the appointment dialog to change the appointment.</p>
		/// <p class="body">Finally, if you want to change the "MyData" or "ResourceID" properties as a key in the Appointment object, the "e.CheckMyDataDuplicated" property tells the user whether allow duplication "MyData"
		/// or "ResourceID" in the UltraCalendarInfo or not. This property will determine if you should check UltraCalendarInfo's Appointments.Overlays collection to see if there are duplicate MyData values. In other words, if CheckMyDataDuplicated = True, you need to
		/// check the Overlays collection to make sure duplicate values are not entered.</p>
		/// </remarks>
		/// <seealso cref="ValidateAppointmentEventArgs"/>
		/// <seealso cref="CalendarAction"/>
		[LocalizedDescription("LD_UltraCalendarInfo_E_ValidateAppointment")]
		[LocalizedCategory("LC_Validation")]
		public event ValidateAppointmentEventHandler ValidateAppointment;

		/// <summary>
		/// Invokes the ValidateAppointment event handler. Raised when the appointment is about to be created, deleted or saved. You can write validation rules to check the new appointment's datas and then create, delete or save the appointment yourself.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="UltraCalendarInfo.ValidateAppointment"/>
		protected virtual void OnValidateAppointment( ValidateAppointmentEventArgs e)
		{
            // Same guard order as the other events: subscribers, then CanFireEvent, then the
            // in-progress count. Handlers may set Cancel on e, and the caller reads it after this
            // returns.
            if (this.ValidateAppointment == null)
                return;

            if (!this.EventManager.CanFireEvent(Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.ValidateAppointment))
                return;

			this.EventManager.IncrementInProgress( 
				Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.ValidateAppointment );

			try{
				this.ValidateAppointment(this, e);
			}
			finally
			{
                this.EventManager.DecrementInProgress( 
                    Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.ValidateAppointment );
			}
		}

		#endregion ValidateAppointment

        #region BeforeRecurringAppointmentDeleted

        /// <summary>
		/// Occurs before the recurring appointment delete is commited. The recurring appointment is about to be removed from the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_BeforeRecurringAppointmentDeleted")]
		[LocalizedCategory("LC_Behavior")]
		public event BeforeRecurringAppointmentDeletedEventHandler BeforeRecurringAppointmentDeleted;

		/// <summary>
		/// Invokes the BeforeRecurringAppointmentDeleted event handler. Raised before the recurring appointment delete is commited. The recurring appointment is about to be removed from the calendar.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="UltraCalendarInfo.BeforeRecurringAppointmentDeleted"/>
		protected virtual void OnBeforeRecurringAppointmentDeleted( BeforeRecurringAppointmentDeletedEventArgs e )
		{
			// Null args are rejected before the subscriber check. A null argument therefore throws
			// even when nobody listens, which surfaces caller bugs early.
			if ( e == null )
				throw new ArgumentNullException( Shared.SR.GetString( "LE_ArgumentNullException_59" ), Shared.SR.GetString( "LE_ArgumentNullException_69" ) );

			if ( this.BeforeRecurringAppointmentDeleted == null )
				return;

            if (!this.EventManager.CanFireEvent(Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.BeforeRecurringAppointmentDeleted))
                return;

			this.EventManager.IncrementInProgress( 
                Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.BeforeRecurringAppointmentDeleted );

			try{
				this.BeforeRecurringAppointmentDeleted( this, e );
			}
			finally
			{
                this.EventManager.DecrementInProgress( 
                    Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.BeforeRecurringAppointmentDeleted );
			}
		}

		#endregion BeforeRecurringAppointmentDeleted

        #region AfterRecurringAppointmentDeleted

        /// <summary>
		/// Occurs after the recurring appointment delete is commited. The recurring appointment has been removed from the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AfterRecurringAppointmentDeleted")]
		[LocalizedCategory("LC_Behavior")]
		public event AfterRecurringAppointmentDeletedEventHandler AfterRecurringAppointmentDeleted;

		/// <summary>
		/// Invokes the AfterRecurringAppointmentDeleted event handler. Raised after the recurring appointment delete is commited. The recurring appointment has been removed from the calendar.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="UltraCalendarInfo.AfterRecurringAppointmentDeleted"/>
		protected virtual void OnAfterRecurringAppointmentDeleted( AfterRecurringAppointmentDeletedEventArgs e )
		{
			// As with the Before event, null args throw regardless of whether any handler is
			// attached.
			if ( e == null )
				throw new ArgumentNullException( Shared.SR.GetString( "LE_ArgumentNullException_59" ), Shared.SR.GetString( "LE_ArgumentNullException_69" ) );

			if ( this.AfterRecurringAppointmentDeleted == null )
				return;

            if (!this.EventManager.CanFireEvent(Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AfterRecurringAppointmentDeleted))
                return;

			this.EventManager.IncrementInProgress( 
                Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AfterRecurringAppointmentDeleted );

			try{
				this.AfterRecurringAppointmentDeleted( this, e );
			}
			finally
			{
                this.EventManager.DecrementInProgress( 
                    Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AfterRecurringAppointmentDeleted );
			}
		}

		#endregion AfterRecurringAppointmentDeleted

        #region ValidateAppointmentRecurrence

        /// <summary>
		/// Occurs after the recurring and couldn't pass internal
		/// validity checks or a customer specific setup test. This is only
		/// fired when a recurring appointment has changed its recurrence.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_ValidateAppointmentRecurrence")]
		[LocalizedCategory("LC_Behavior")]
		public event ValidateAppointmentRecurrenceEventHandler ValidateAppointmentRecurrence;

		/// <summary>
		/// Invokes the ValidateAppointmentRecurrence event handler.
		/// This gets called after the recurring and we couldn't pass our internal
		/// validity checks or a customer specific setup test.  This is only fired
		/// when a recurring appointment has changed its recurrence.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="UltraCalendarInfo.ValidateAppointmentRecurrence"/>
		protected virtual void OnValidateAppointmentRecurrence( ValidateAppointmentRecurrenceEventArgs e )
		{
            // Raised only when a changed recurrence failed validation. The guard sequence matches
            // the other events.
            if (this.ValidateAppointmentRecurrence == null)
                return;

            if (!this.EventManager.CanFireEvent(Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.ValidateAppointmentRecurrence))
                return;

			this.EventManager.IncrementInProgress( 
                Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.ValidateAppointmentRecurrence );

			try{
				this.ValidateAppointmentRecurrence( this, e );
			}
			finally
			{
                this.EventManager.DecrementInProgress( 
                    Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.ValidateAppointmentRecurrence );
			}
		}

		#endregion ValidateAppointmentRecurrence

        #endregion Events

        #region Properties

        #region Public
        
        #region ActiveDay
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Day ActiveDay
		{
			get
			{
				// The active day is created lazily. The first read picks the selectable day
				// closest to today, searching before, on or after it. This means a today that is
				// disabled or outside MinDate/MaxDate is never returned directly.
				if (activeDay == null)
				{
					activeDay = this.GetClosestSelectableDay(System.DateTime.Today, ClosestDayToReturn.BeforeOnOrAfter);
				}

				return activeDay;
			}
			set
			{
				// Assigning the day that is already active is a no-op. No events fire, and no
				// changed notification is sent.
				if (activeDay != value)
				{
                    // A null assignment throws instead of clearing the active day. ResetActiveDay
                    // is the way to clear it, and the getter then recomputes it.
                    if (value == null)
                    {
                        throw new System.ArgumentNullException();
                    }
                    else
                    {
                        // A disabled day is never made active as given. It is replaced by the
                        // nearest selectable date, so the day stored can differ from the one
                        // assigned. The Before and After events carry the substituted day.
                        if (value != null && !value.EnabledResolved)
                        {
                            value = this.GetClosestSelectableDay(value.Date
                                , ClosestDayToReturn.BeforeOnOrAfter);
                        }
                    }

					
					// The Before event sees the final, possibly substituted day. If a handler
					// cancels, activeDay keeps its old value and neither the changed notification
					// nor the After event fires.
					BeforeActiveDayChangedEventArgs e = new BeforeActiveDayChangedEventArgs( value );
					this.OnBeforeActiveDayChanged(e);
					if (!e.Cancel)
					{
						// The field is stored before the changed notification and the After event,
						// so listeners reading ActiveDay already see the new value.
						this.activeDay = value;
                        this.FireCalendarInfoChangedEventHelper(null, PropertyIds.ActiveDay );
  
                        AfterActiveDayChangedEventArgs args = new AfterActiveDayChangedEventArgs( value );

                        this.OnAfterActiveDayChanged( args );
					}
				}
			}
		}

        /// <summary>
        /// Resets the ActiveDay property to its default value.
        /// </summary>
        /// <remarks>
        /// This method is typically used in the Properties window when modifying settings at design time.
        /// </remarks>
        /// <seealso cref="UltraCalendarInfo.ActiveDay"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void   ResetActiveDay()
        {            
                // Clearing the field, rather than assigning a day, bypasses the Before/After
                // events and the null check. The next ActiveDay read recomputes the day nearest
                // today.
                activeDay = null;
                this.FireCalendarInfoChangedEventHelper(null, PropertyIds.ActiveDay);
        }

        /// <summary>
        /// Moves an existing active day back inside MinDate..MaxDate. Below MinDate it moves to the
        /// first selectable date on or after MinDate; above MaxDate it moves to the last selectable
        /// date on or before MaxDate. A null active day is left for the lazy getter to fill.
        /// </summary>
        private void VerifyActiveDay()
        {
            if (this.activeDay != null)
            {
                System.DateTime date = this.ActiveDay.Date;

                if (date < this.MinDate)
                {
                   
                       // If no selectable date is found, date keeps its old value, and the
                       // comparison below then leaves ActiveDay unchanged.
                       this.GetClosestSelectableDate( MinDate, ClosestDayToReturn.OnOrAfter, ref date );

                }
                else if (date > this.MaxDate)
                {
                        this.GetClosestSelectableDate( this.MaxDate, ClosestDayToReturn.OnOrBefore, ref date );

                }

                // Assignment goes through the ActiveDay setter, so the Before/After events fire
                // and a handler can cancel the move.
                if (date != this.ActiveDay.Date)
                    this.ActiveDay = this.GetDay(date, true);
            }
        }
        #endregion ActiveDay

        /// <summary>
        /// Compares only the date parts and reads the field directly. Calling this never triggers
        /// the lazy creation of the active day.
        /// </summary>
        internal bool IsDateActive( System.DateTime date )
        {
                return this.activeDay != null && this.activeDay.Date == date.Date;            
        }

        /// <summary>
        /// Activates the day represented by the supplied date.
        /// </summary>
        /// <param name="date">The date of the day you want to activate.</param>
        /// <returns>True if the supplied date can be activated, otherwise false.</returns>
        [Infragistics.InfragisticsFeatureAttribute(Version="9.2", FeatureName="UltraTimeLineView")]
#pragma warning disable 1591
		public bool ActivateDay(System.DateTime date)
#pragma warning restore 1591
        {
                // Activating the already active date succeeds at once, without raising any events.
                if (this.activeDay != null && this.activeDay.Date == date.Date)
                    return true;

                // Goes through the ActiveDay setter. A Before handler can cancel, or a disabled
                // day can be swapped for a neighbour.
                Day day = this.GetDay(date, true);
                this.ActiveDay = day;

                // True only when the exact Day requested became active. A cancel returns false,
                // and so does a substitution for a disabled day, even though the active day may
                // have moved.
                return this.activeDay == day;
        }

        #region YearHash

        /// <summary>
        /// Lazily created with an initial capacity of 20, and never reset here. Callers may rely on
        /// it being non-null.
        /// </summary>
        internal System.Collections.Hashtable YearHash
        {
            get
            {
                if(this.yearHash == null)
                {
                    this.yearHash = new System.Collections.Hashtable(20);
                }
                return this.yearHash;
            }
        }

        #endregion

        #region WeekVersion

        internal int WeekVersion
		{
			get
			{
				return this.weekVersion;
			}
		}
		#endregion

		#region DialogOwner
		/// <summary>
		/// Specifies the owner of any modal dialog that may be displayed. This Form is used to position the dialog and determines the lifetime of the dialog (i.e. it will be automatically closed if this Form is closed).
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public System.Windows.Forms.Form DialogOwner
		{
			get
			{
				return this.dialogOwner;
			}

			set
			{
				this.dialogOwner = value;
			}
		}
		#endregion DialogOwner

		
		#region SpellCheckerForActivityDescription

		/// <summary>
		/// Returns or sets the spell checker that performs spell checking on the description of the activity. Used only in the <see cref="ActivityDialog"/>.
		/// </summary>
		[DefaultValue( (string)null ), 
		LocalizedCategory( "LC_Behavior" ),
		LocalizedDescription( "LD_UltraCalendarInfo_P_SpellCheckerForActivityDescription" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker SpellCheckerForActivityDescription
		{
			get{ return this.spellCheckerForActivityDescription; }
			set
			{
				this.spellCheckerForActivityDescription = value;
			}
		}
		#endregion SpellCheckerForActivityDescription

		#region SpellCheckerForAppointmentSubject

		/// <summary>
		/// Returns or sets the spell checker that performs spell checking on the appointment's subject. Used only in the <see cref="AppointmentDialog"/> and in the <see cref="RecurrenceDialog"/>.
		/// </summary>
		[DefaultValue( (string)null ), 
		LocalizedCategory( "LC_Behavior" ),
		LocalizedDescription( "LD_UltraCalendarInfo_P_SpellCheckerForAppointmentSubject" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker SpellCheckerForAppointmentSubject
		{
			get{ return this.spellCheckerForAppointmentSubject; }
			set
			{
				this.spellCheckerForAppointmentSubject = value;
			}
		}
		#endregion SpellCheckerForAppointmentSubject

		
		#region StyleSetName

		/// <summary>
		/// Returns or sets the name of the Style Set. 
		/// </summary>
		/// <remarks>
		/// <p class="body">This property specifies the name of the style set of which this control's style is a member.</p>
		/// </remarks>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_P_StyleSetName" )]
		[LocalizedCategory( "LC_Appearance" )]
		public string StyleSetName
		{
			get
			{	
				return this.styleSetName;
			}
			set
			{
				// Setting the current value is ignored, so no changed notification fires for a
				// repeated assignment.
				if ( value != this.styleSetName )
				{
					this.styleSetName = value;
					
					// An already created reminder dialog is updated immediately so it restyles. A
					// dialog created later presumably picks the value up on creation.
					if ( this.reminderDialog != null )
						this.reminderDialog.StyleSetName = value;

					this.FireCalendarInfoChangedEventHelper( null, Infragistics.Win.UltraWinSchedule.PropertyIds.StyleSetName );
				}
			}
		} 
		#endregion //StyleSetName

		#region UseAppStyling

		/// <summary>
		/// Determines whether or not the control will use the appStyling defined by the <b>AppStyling</b> component if it is present on the same form as the control. 
		/// </summary>
		/// <remarks>
		/// <p class="body">This property determines whether or not the control will use the appStyling defined by the <b>AppStyling</b> component if it is present on the same form as the control. The string appStyling is the new standard mechanism understood by all Infragistics controls for storing information which determines how things are displayed to the end user.</p>
		/// <p class="body">When UseAppStyling is true and the control's appStyling does not specify a value for a particular role's property, then the value of the role's property will default to the value defined for that property by the style set. If the style set also does not define a value for that property, then the control's default will be used.</p>
		/// <seealso cref="AppStyling" />
		/// </remarks>
		[DefaultValue( true )]
		[LocalizedDescription( "LD_P_UseAppStyling" )]
		[LocalizedCategory( "LC_Appearance" )]
		public bool UseAppStyling
		{	
			get
			{
				return this.useAppStyling;
			}
			set
			{
				// Same pattern as StyleSetName: forward the value to any existing reminder dialog,
				// then notify listeners.
				if ( value != this.useAppStyling )
				{
					this.useAppStyling = value;
					

					if ( this.reminderDialog != null )
						this.reminderDialog.UseAppStyling = value;

					this.FireCalendarInfoChangedEventHelper( null, Infragistics.Win.UltraWinSchedule.PropertyIds.UseAppStyling );
				}
			}
		} 
		#endregion //UseAppStyling

		#region StyleLibraryName

		/// <summary>
		/// Returns or sets the name of the Style Library. 
		/// </summary>
		/// <remarks>
		/// <p class="body">This property specifies the control's Style Library. A Style Library is used to scope a collection of style sets. This feature can be used to build a style set dependency hierarchy. Picture a dependency of the following form: style libraries depend on style sets and style sets depend on the reference assemblies. Suppose all Infragistics controls were to reference the SystemWin style library. In such a scenario, the SystemWin library could depend on the ProductLook style set to provide values for roles which are not overriden by that library. The ProductLook style set could in turn depend on the Optimistic style set to provide additional values. Finally, if the Optimistic style set did not override a particular role's property, then the values would come from the individual controls. Thus, by loading a style library, you would be loading an entire dependency hierarchy. What's more, individual style sets could be loaded in addition to the library on specific controls which might require their values.
		/// </p>
		/// <p class="body">Note that in the hierarchy just described, the controls could either rely on the library to provide its style sets or load a style set individually.</p>
		/// </remarks>
		[DefaultValue( "" )]
		[LocalizedDescription( "LD_P_StyleLibraryName" )]
		[LocalizedCategory( "LC_Appearance" )]
		public string StyleLibraryName
		{
			get
			{	
				return this.styleLibraryName;
			}
			set
			{
                // Null is normalised to an empty string before the comparison. Assigning null when
                // the value is already empty is therefore a no-op, and the stored value is never
                // null.
                if (null == value)
                    value = string.Empty;
                if (value != this.styleLibraryName)
				{
					this.styleLibraryName = value;

					if ( this.reminderDialog != null )
						this.reminderDialog.StyleLibraryName = value;

					this.FireCalendarInfoChangedEventHelper( null, Infragistics.Win.UltraWinSchedule.PropertyIds.StyleLibraryName );
				}
			}
		} 
		#endregion //StyleLibraryName

		#region DateSettings

		/// <summary>
		/// Returns a collection of <see cref="CalendarDateSetting"/> instances that define which Date/Day Style to use and/or Calendar Properties to Enable for a given date.
		/// </summary>
		/// <remarks>
		/// <seealso cref="Appearances"/>
		/// <seealso cref="AppStyling"/>
		/// <seealso cref="CalendarDateSettingsCollection"/>
		/// </remarks>
		[InfragisticsFeature(Version = "10.2", FeatureName = "UltraGanttView_TaskWorkingHourMode")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CalendarDateSettingsCollection DateSettings
		{
			get
			{
				// Created on first access, and the property-change handler is hooked exactly once,
				// at creation. Creating the collection any other way would leave its changes
				// unreported.
				if (this.dateSettings == null)
				{
					this.dateSettings = new CalendarDateSettingsCollection(this);
					this.dateSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dateSettings;
			}
		}

		/// <summary>
		/// A collection that was never accessed is not serialized. An accessed collection is
		/// serialized only if it reports non-default content itself.
		/// </summary>
		internal bool ShouldSerializeDateSettings()
		{
			return this.dateSettings != null && this.dateSettings.ShouldSerialize();
		}
        /// <summary>
        /// Resets the DateSettings property to its default value.
        /// </summary>
        /// <seealso cref="UltraCalendarInfo.DateSettings"/>
        /// <seealso cref="ShouldSerializeDateSettings"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDateSettings()
        {
            // Nothing to reset if the collection was never created, so no changed notification
            // fires in that case.
            if ( null != this.dateSettings)
            {
                this.dateSettings.Reset();

                this.FireCalendarInfoChangedEventHelper(null, PropertyIds.DateSettings);
            }
        }

		/// <summary>
		/// HasDateSettings shares the serialization test, so an empty, default collection counts as
		/// having no date settings.
		/// </summary>
		internal Boolean HasDateSettings
		{
			get { return this.ShouldSerializeDateSettings();}
		}

		#endregion // DateSettings

		#endregion //Public

		#region Internal

		#region SubObjectPropChangeHandler

		/// <summary>
		/// Used to hook the sub object prop changed handler to the sub object.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			// The delegate is cached, so every sub-object is hooked with the same instance. An
			// unhook with -= only matches when it uses this same delegate instance.
			get
			{
				if (this.subObjectPropChangeHandler == null)
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);

				return this.subObjectPropChangeHandler;
			}
		} 
		#endregion // SubObjectPropChangeHandler

		#endregion //Internal

		#endregion //Properties

		#region Methods

		#region Public

		#region Firing events

		/// <summary>
		/// Fires the ValidateAppointment event
		/// </summary>
		internal void FireValidateAppointment( ValidateAppointmentEventArgs e )
		{
			this.OnValidateAppointment(e);
		}

		/// <summary>
		/// Fires when the AppointmentDialog is closed
		/// </summary>
		internal void FireAfterCloseAppointmentDialog( Appointment appointment )
		{
			// A new args object is built per call, so the dialog-closed event always reports the
			// appointment passed in.
			AppointmentEventArgs e = new AppointmentEventArgs( appointment );
			
			this.OnAfterCloseAppointmentDialog(e);

		}

		/// <summary>
		/// Fires when the day is initialized
		/// </summary>
		internal void FireInitializeDay(InitializeDayEventArgs e)
		{
			this.OnInitializeDay(e);
		}
		
		/// <summary>
		/// Fires when the month is initialized
		/// </summary>
		internal void FireInitializeMonth(InitializeMonthEventArgs e)
		{
			this.OnInitializeMonth(e);
		}
		
		/// <summary>
		/// Fires when the week is initialized
		/// </summary>
		internal void FireInitializeWeek(InitializeWeekEventArgs e)
		{
			this.OnInitializeWeek(e);
		}
		
		
		/// <summary>
		/// Fires when the year is initialized
		/// </summary>
		internal void FireInitializeYear(InitializeYearEventArgs e)
		{
			this.OnInitializeYear(e);
		}

		internal void FireAfterCloseReminderDialog()
		{
			// The reminder dialog close event carries no data, so a plain EventArgs is created per
			// call.
			System.EventArgs e = new System.EventArgs();
			this.OnAfterCloseReminderDialog(e);
		}

		internal void FireBeforeInvokeAppointmentAction( CancelableAppointmentEventArgs e )
		{
			this.OnBeforeInvokeAppointmentAction( e );
		}

		internal void FireAfterInvokeAppointmentAction( AppointmentEventArgs e )
		{
			this.OnAfterInvokeAppointmentAction( e );
		}

        internal void FireBeforeSelectedNotesChange(BeforeSelectedNotesEventArgs e)
        {
            this.OnBeforeSelectedNotesChange(e);
        }

        internal void FireAfterSelectedNotesChange(System.EventArgs e)
        {
            this.OnAfterSelectedNotesChange(e);
        }

        internal void FireBeforeSelectedAppointmentsChange(BeforeSelectedAppointmentsEventArgs e)
        {
            this.OnBeforeSelectedAppointmentsChange(e);
        }

        internal void FireAfterSelectedAppointmentsChange(System.EventArgs e)
        {
            this.OnAfterSelectedAppointmentsChange(e);
        }

        internal void FireBeforeSelectedHolidaysChange(BeforeSelectedHolidaysEventArgs e)
        {
            this.OnBeforeSelectedHolidaysChange(e);
        }

        internal void FireAfterSelectedHolidaysChange(System.EventArgs e)
        {
            this.OnAfterSelectedHolidaysChange(e);
        }

		internal void FireBeforeAppointmentAdded( CancelableAppointmentEventArgs e )
		{
			this.OnBeforeAppointmentAdded(e);
		}

		internal void FireAfterAppointmentAdded( AppointmentEventArgs e )
		{
			this.OnAfterAppointmentAdded(e);
		}

		internal void FireBeforeAppointmentRemoved( CancelableAppointmentEventArgs e )
		{
			this.OnBeforeAppointmentRemoved( e );
		}

		internal void FireAfterAppointmentRemoved( System.EventArgs e )
		{
			this.OnAfterAppointmentRemoved( e );
		}

		internal void FireBeforeNoteAdded( CancelableNoteEventArgs e )
		{
			this.OnBeforeNoteAdded(e);
		}

		internal void FireAfterNoteAdded( NoteEventArgs e )
		{
			this.OnAfterNoteAdded( e );
		}

		internal void FireBeforeNoteRemoved( CancelableNoteEventArgs e )
		{
			this.OnBeforeNoteRemoved( e );
		}

		internal void FireAfterNoteRemoved( System.EventArgs e )
		{
			this.OnAfterNoteRemoved( e );
		}

		internal void FireBeforeHolidayAdded( CancelableHolidayEventArgs e )
		{
			this.OnBeforeHolidayAdded(e);
		}

		internal void FireAfterHolidayAdded( HolidayEventArgs e)
		{
			this.OnAfterHolidayAdded( e );
		}

		internal void FireBeforeHolidayRemoved( CancelableHolidayEventArgs e )
		{
			this.OnBeforeHolidayRemoved( e );
		}

		internal void FireAfterHolidayRemoved( System.EventArgs e )
		{
			this.OnAfterHolidayRemoved( e );
		}

		internal void FireBeforeSelectedDateRangeChange(BeforeSelectedDateRangeChangeEventArgs e)
		{
			this.OnBeforeSelectedDateRangeChange(e);
		}

		internal void FireAfterSelectedDateRangeChange(System.EventArgs e)
		{
			this.OnAfterSelectedDateRangeChange(e);
		}

		internal void FireAfterCloseAppointmentRecurrenceDialog( Appointment appointment )
		{
			AppointmentEventArgs e = new AppointmentEventArgs( appointment );
			
			this.OnAfterCloseAppointmentRecurrenceDialog(e);
		}

		internal void FireBeforeDisplayAppointmentRecurrenceDialog(DisplayAppointmentRecurrenceDialogEventArgs e)
		{
			this.OnBeforeDisplayAppointmentRecurrenceDialog(e);
		}

		internal void FireBeforeRecurringAppointmentDeleted( BeforeRecurringAppointmentDeletedEventArgs e )
		{
			this.OnBeforeRecurringAppointmentDeleted(e);
		}

		internal void FireAfterRecurringAppointmentDeleted( AfterRecurringAppointmentDeletedEventArgs e )
		{
			this.OnAfterRecurringAppointmentDeleted( e );
		}

		internal void FireBeforeAlternateSelectedDateRangeChange(BeforeSelectedDateRangeChangeEventArgs e)
		{
			this.OnBeforeAlternateSelectedDateRangeChange(e);
		}

		internal void FireAfterAlternateSelectedDateRangeChange(System.EventArgs e)
		{
			this.OnAfterAlternateSelectedDateRangeChange(e);
		}

		internal void FireValidateAppointmentRecurrence( ValidateAppointmentRecurrenceEventArgs e )
		{
			this.OnValidateAppointmentRecurrence(e);
		}

		#endregion //Firing events

		#region DesignMode

		internal bool IsDesignMode
		{ 
			get
			{ 
				return this.DesignMode; 
			}
		}
		#endregion //DesignMode

		#region Next/Previous Day Profiles
		/// <summary>
		/// Gets whether the next day is part of the min/max range 
		/// </summary>
		internal bool NextDayIsInMinMaxRange
		{
			// True when some selectable date exists after the active day. The found date itself is
			// discarded, and only the search result is used.
			get
			{
				
				// ActiveDay is read through the property, so this check can create the active day
				// lazily. The null branch is reached only if the lazy lookup yields null.
				if( this.ActiveDay != null )
				{
					System.DateTime currentDate = this.ActiveDay.Date;
					System.DateTime nextDate = currentDate;
					return GetClosestSelectableDate(currentDate, ClosestDayToReturn.After, ref nextDate);
					
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Gets whether the previous day is part of the min/max range 
		/// </summary>
		internal bool PreviousDayIsInMinMaxRange
		{
			// The mirror of NextDayIsInMinMaxRange: it searches strictly before the active day.
			get
			{
				
				if( this.ActiveDay != null )
				{
					System.DateTime currentDate = this.ActiveDay.Date;
					System.DateTime nextDate = currentDate;
                    return GetClosestSelectableDate(currentDate, ClosestDayToReturn.Before, ref nextDate);
				}
				else
				{
					return false;
				}
			}
		}
		#endregion Next/Previous Day Profiles

        #region IsLogicalDayDifferent

        /// <summary>
        /// True when either the offset is non-zero or the duration differs from the default. For
        /// example, an offset of 6 hours with the default duration makes the logical day differ
        /// from the calendar day.
        /// </summary>
        internal bool IsLogicalDayDifferent
        {
            get
            {
                return LogicalDayOffset != TimeSpan.Zero ||
                        LogicalDayDuration != defaultLogicalDayDuration;
            }
        }

        #endregion // IsLogicalDayDifferent

        #endregion //Public

        #region Internal

        #region DataBindings

        #region DataBindingsForAppointments

        /// <summary>
		/// Gets the AppointmentsDataBinding instance which specifies the mapping of data fields to the properties of an Appointment instance.
		/// </summary>
        /// <seealso cref="Appointments"/>
		/// <seealso cref="AppointmentsDataBinding"/>
		/// <seealso cref="DataBindingsForOwners"/>
		/// <seealso cref="DataBindingsForNotes"/>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_DataBindingsForAppointments")]
		[ LocalizedCategory("LC_Data")]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		public AppointmentsDataBinding DataBindingsForAppointments
		{
			get
			{
				// Created lazily, with the sub-object change handler hooked once at creation so
				// that mapping changes raise notifications.
				if (this.dataBindingsForAppointments == null)
				{
					this.dataBindingsForAppointments = new AppointmentsDataBinding(this);
					this.dataBindingsForAppointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForAppointments;
			}
		}

		/// <summary>
		/// Resets the DataBindingsForAppointments property to its default state
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForAppointments()
		{
			// A binding object that was never created has nothing to reset. Unlike
			// ResetDateSettings, no changed notification is sent here.
			if ( this.dataBindingsForAppointments != null )
				this.dataBindingsForAppointments.Reset();
		}

		/// <summary>
		/// Returns whether the DataBindingsForAppointments property should be serialized or not for the code generator.
		/// </summary>
		protected bool ShouldSerializeDataBindingsForAppointments()
		{
			// A binding that was never accessed is never serialized.
			if ( this.dataBindingsForAppointments != null )
				return this.dataBindingsForAppointments.ShouldSerialize();
			return false;
		}
		#endregion //DataBindingsForAppointments

		#region DataBindingsForOwners

		/// <summary>
		/// Gets the OwnersDataBinding instance which specifies the mapping of data fields to the properties of an Owner instance.
		/// </summary>
		/// <seealso cref="Owners"/>
		/// <seealso cref="OwnersDataBinding"/>
		/// <seealso cref="DataBindingsForAppointments"/>
		/// <seealso cref="DataBindingsForNotes"/>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_DataBindingsForOwners")]
		[ LocalizedCategory("LC_Data")]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		public OwnersDataBinding DataBindingsForOwners
		{
			get
			{
				// Same lazy creation and one-time handler hook as the appointments binding.
				if (this.dataBindingsForOwners == null)
				{
					this.dataBindingsForOwners = new OwnersDataBinding(this);
					this.dataBindingsForOwners.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForOwners;
			}
		}

		/// <summary>
		/// Resets the DataBindingsForOwners property to its default state
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForOwners()
		{
			if ( this.dataBindingsForOwners != null )
				this.dataBindingsForOwners.Reset();
		}

		/// <summary>
		/// Returns whether the DataBindingsForOwners property should be serialized or not for the code generator.
		/// </summary>
		protected bool ShouldSerializeDataBindingsForOwners()
		{
			if ( this.dataBindingsForOwners != null )
				return this.dataBindingsForOwners.ShouldSerialize();
			return false;
		}
		#endregion //DataBindingsForOwners

        #region DataBindingsForNotes

        /// <summary>
        ///  Gets the NotesDataBinding instance which specifies the mapping of data fields to the properties of an Note instance.
        /// <seealso cref="NotesDataBinding"/>
        /// <seealso cref="Note"/>
        /// <seealso cref="DataBindingsForAppointments"/>
        /// </summary>
        [LocalizedDescription("UltraCalendarInfo_P_DataBindingsForNotes")]
        [LocalizedCategory("LC_Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NotesDataBinding DataBindingsForNotes
        {
            // Same lazy creation and one-time handler hook as the other bindings. No Reset method
            // accompanies this one.
            get
            {
                if (this.dataBindingsForNotes == null)
                {
                    this.dataBindingsForNotes = new NotesDataBinding(this);
                    this.dataBindingsForNotes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.dataBindingsForNotes;
            }
        }

        /// <summary>
        /// Returns whether the DataBindingsForNotes property should be serialized or not for the code generator.
        /// </summary>
        protected bool ShouldSerializeDataBindingsForNotes()
        {
            if (this.dataBindingsForNotes != null)
                return this.dataBindingsForNotes.ShouldSerialize();
            return false;
        }

        #endregion //DataBindingsForNotes
       
		#endregion


        /// <summary>
        /// Exposes the protected Component.DesignMode internally. It is false until the component
        /// is sited in a designer.
        /// </summary>
        internal bool DesignMode
        {
            get
            {
                return base.DesignMode;
            }
        }

        #region OnAppointmentDataInitialized

        /// <summary>
		/// Occurs when data is initialized from a <b>DataSource</b> bound to the control's <b>Appointments</b> collection.
		/// </summary>
		/// <remarks>
		/// <seealso cref="AppointmentDataInitializedEventArgs"/>
		/// <seealso cref="UltraCalendarInfo.DataSource"/>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AppointmentDataInitialized")]
		[LocalizedCategory("LC_Data")]
		public event AppointmentDataInitializedEventHandler AppointmentDataInitialized;

		/// <summary>
		/// Invokes the AppointmentDataInitialized event handler. Raised when data is initialized from a <b>DataSource</b> bound to the control's <b>Appointments</b> collection. 
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="UltraCalendarInfo.AppointmentDataInitialized"/>
		protected internal virtual void OnAppointmentDataInitialized( AppointmentDataInitializedEventArgs e )
		{
			// Raised while bound appointment data is loaded. The guards match the other events, so
			// data initialisation can be suppressed through the EventManager.
			if ( this.AppointmentDataInitialized == null )
				return;

			if ( !this.EventManager.CanFireEvent( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AppointmentDataInitialized ) )
				return;

			this.EventManager.IncrementInProgress(
				Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AppointmentDataInitialized );

			try{
				this.AppointmentDataInitialized( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AppointmentDataInitialized );
			}
		}

		#endregion OnAppointmentDataInitialized

		#region OnOwnerDataInitialized

		/// <summary>
		/// Occurs when data is initialized from a <b>DataSource</b> bound to the control's <b>Owners</b> collection.
		/// </summary>
		/// <remarks>
		/// <seealso cref="OwnerDataInitializedEventArgs"/>
		/// <seealso cref="UltraCalendarInfo.DataSource"/>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_E_OwnerDataInitialized")]
		[LocalizedCategory("LC_Data")]
		public event OwnerDataInitializedEventHandler OwnerDataInitialized;

		/// <summary>
		/// Invokes the OwnerDataInitialized event handler. Raised when data is initialized from a <b>DataSource</b> bound to the control's <b>Owners</b> collection. 
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="UltraCalendarInfo.OwnerDataInitialized"/>
		protected internal virtual void OnOwnerDataInitialized( OwnerDataInitializedEventArgs e )
		{
			if ( this.OwnerDataInitialized == null )
				return;

			if ( !this.EventManager.CanFireEvent( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.OwnerDataInitialized ) )
				return;

			this.EventManager.IncrementInProgress(
					Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.OwnerDataInitialized );

			try{
				this.OwnerDataInitialized( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.OwnerDataInitialized );
			}
		}

		#endregion OnOwnerDataInitialized

		#region OnAppointmentDataError

		/// <summary>
		/// Occurs when the UltraCalendarInfo fails to retrieve data from a DataSource which is bound to the UltraCalendarInfo.Appointments collection.
		/// </summary>
		/// <remarks>
		/// <seealso cref="AppointmentDataErrorEventArgs"/>
		/// <seealso cref="UltraCalendarInfo.DataSource"/>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_E_AppointmentDataError")]
		[LocalizedCategory("LC_Data")]
		public event AppointmentDataErrorEventHandler AppointmentDataError;

		/// <summary>
		/// Invokes the AppointmentDataError event handler. Raised when the UltraCalendarInfo fails to retrieve data from a DataSource which is bound to the UltraCalendarInfo.Appointments collection.  
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="UltraCalendarInfo.AppointmentDataError"/>
		protected internal virtual void OnAppointmentDataError( AppointmentDataErrorEventArgs e )
		{
			// When this event is blocked or has no subscribers, the data error is only reported
			// through the return. No handler sees it.
			if ( this.AppointmentDataError == null )
				return;

			if ( !this.EventManager.CanFireEvent( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AppointmentDataError ) )
				return;

			this.EventManager.IncrementInProgress( 
				Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AppointmentDataError );

			try{
				this.AppointmentDataError( this, e );
			}
			finally
			{
                this.EventManager.DecrementInProgress( 
                    Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AppointmentDataError );
			}
		}

		#endregion OnAppointmentDataError

		#region OnOwnerDataError

		/// <summary>
		/// Occurs when the UltraCalendarInfo fails to retrieve data from a DataSource which is bound to the UltraCalendarInfo.Owners collection.
		/// </summary>
		/// <remarks>
		/// <seealso cref="OwnerDataErrorEventArgs"/>
		/// <seealso cref="UltraCalendarInfo.DataSource"/>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_E_OwnerDataError")]
		[LocalizedCategory("LC_Data")]
		public event OwnerDataErrorEventHandler OwnerDataError;

		/// <summary>
		/// Invokes the OwnerDataError event handler. Raised when the UltraCalendarInfo fails to retrieve data from a DataSource which is bound to the UltraCalendarInfo.Owners collection. 
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="UltraCalendarInfo.OwnerDataError"/>
		protected internal virtual void OnOwnerDataError( OwnerDataErrorEventArgs e )
		{
			if ( this.OwnerDataError == null )
				return;

			if ( !this.EventManager.CanFireEvent( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.OwnerDataError ) )
				return;

			this.EventManager.IncrementInProgress( 
				Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.OwnerDataError );

			try{
				this.OwnerDataError( this, e );
			}
			finally
			{
                this.EventManager.DecrementInProgress( 
                    Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.OwnerDataError );
			}
		}

		#endregion OnOwnerDataError

		#region OnNoteDataError

		/// <summary>
		/// Invokes the NoteDataError event handler. Raised when the UltraCalendarInfo fails to retrieve data from a DataSource which is bound to the notes.
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected internal virtual void OnNoteDataError( NoteDataErrorEventArgs e )
		{
			// NoteDataError is declared elsewhere in the class. The raise pattern is the same as
			// for the other data events.
			if ( this.NoteDataError == null )
				return;

			if ( !this.EventManager.CanFireEvent( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.NoteDataError ) )
				return;

			this.EventManager.IncrementInProgress( 
				Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.NoteDataError );

			try{
				this.NoteDataError( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress( 
					Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.NoteDataError );
			}
		}

		#endregion OnNoteDataError

		#region OnNoteDataInitialized

		/// <summary>
		/// Invokes the NoteDataInitialized event handler. Raised when data is initialized from a <b>DataSource</b> bound to the notes.
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected internal virtual void OnNoteDataInitialized( NoteDataInitializedEventArgs e )
		{
			if ( this.NoteDataInitialized == null )
				return;

			if ( !this.EventManager.CanFireEvent( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.NoteDataInitialized ) )
				return;

			this.EventManager.IncrementInProgress( 
				Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.NoteDataInitialized );

			try{
				this.NoteDataInitialized( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress( 
					Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.NoteDataInitialized );
			}
		}

		#endregion OnNoteDataInitialized

		#endregion //Internal

		#region Public 

		#region ExportICalendar

		/// <summary>
		/// Exports the iCalendar, which is a standard for calendar and scheduling information exchange.
		/// </summary>
		/// <param name="appointment">The appointment to export.</param>
		/// <returns>The exported string.</returns>
		public static string ExportICalendar( Appointment appointment )
		{
			// The header is written before and the footer after the appointment body, so the
			// output is one complete calendar wrapper. A null appointment throws when its body is
			// appended.
			StringBuilder sb = new StringBuilder();
			Appointment.AppendICalendarHeader( sb );
			appointment.AppendAppointment( sb );
			Appointment.AppendICalendarFooter( sb );
			return sb.ToString();
		}

        /// <summary>
        /// Exports the iCalendar, which is a standard for calendar and scheduling information exchange.
        /// </summary>
        /// <param name="appointment">The appointment to export.</param>
        /// <param name="stream">An instance of Stream which receives the exported string.</param>
		public static void ExportICalendar( Appointment appointment, System.IO.Stream stream )
		{
			string exportedString = ExportICalendar( appointment );
			// new UTF8Encoding() with no arguments writes no byte order mark, so the stream
			// receives only the text bytes.
			byte[] bytes = new System.Text.UTF8Encoding().GetBytes( exportedString );
			// The whole text is written in one call. The stream is neither flushed nor closed
			// here; that stays with the caller.
			stream.Write( bytes, 0, bytes.Length );
		}

		/// <summary>
		/// Exports the iCalendar.
		/// </summary>
		/// <param name="appointments">The collection of appointments to export.</param>
		/// <returns>The exported string.</returns>
		public static string ExportICalendar( Appointment[] appointments )
		{
			// An empty array still yields a header and footer with no appointments between them. A
			// null element throws partway through building the text, and nothing is returned in
			// that case.
			StringBuilder sb = new StringBuilder();
			Appointment.AppendICalendarHeader( sb );
			foreach ( Appointment a in appointments )
				a.AppendAppointment( sb );
			Appointment.AppendICalendarFooter( sb );
			return sb.ToString();
		}

        /// <summary>
        /// Exports the iCalendar.
        /// </summary>
        /// <param name="appointments">The collection of appointments to export.</param>
        /// <param name="stream">An instance of Stream which receives the exported string.</param>
        public static void ExportICalendar( Appointment[] appointments, System.IO.Stream stream )
        {
            // Encoding and writing behave as in the single-appointment overload.
            string exportedString = UltraCalendarInfo.ExportICalendar( appointments );
            byte[] bytes = new System.Text.UTF8Encoding().GetBytes( exportedString );
            stream.Write( bytes, 0, bytes.Length );
        }

		#endregion //ExportICalendar

		
		#region AllowRecurringAppointments
		/// <summary>
		/// Determines whether users can create recurring appointments or not.
		/// </summary>
		[LocalizedDescription("LD_P_UltraCalendarInfo_AllowRecurringAppointments")]
		[LocalizedCategory("LC_Behavior")]
		public bool AllowRecurringAppointments 
		{
			get
			{
				return this.allowRecurringAppointments;
			}
			set
			{
				// Assigning the current value neither changes anything nor fires a notification.
				if ( value != this.allowRecurringAppointments )
				{
					this.allowRecurringAppointments = value;
					this.FireCalendarInfoChangedEventHelper( null, PropertyIds.AllowRecurringAppointments );
				}
			}
		}

		/// <summary>
		/// Returns whether the AllowRecurringAppointments property should be serialized or not for the code generator.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAllowRecurringAppointments()
		{
			// Returns the value itself, so false is treated as the default and only true is
			// serialized. This matches ResetAllowRecurringAppointments setting false.
			return this.allowRecurringAppointments;
		}

		/// <summary>
		/// Resets the AllowRecurringAppointments property to its default state
		/// </summary>
		/// <seealso cref="ShouldSerializeAllowRecurringAppointments"/>
		[EditorBrowsable( EditorBrowsableState.Advanced)]
		public void ResetAllowRecurringAppointments()
		{
			// Goes through the setter, so a reset from true fires the changed notification.
			this.AllowRecurringAppointments = false;
		}

		/// <summary>
		/// Returns false when the delete is cancelled, either by a handler or in the dialog, or
		/// when removing the root fails. An appointment with no recurring root, or whose root has
		/// no recurrence, is not touched and still returns true.
		/// </summary>
		internal bool DeleteRecurringAppointment( Appointment appointment )
		{
			if ( appointment.RecurringAppointmentRoot != null && appointment.RecurringAppointmentRoot.Recurrence != null )
			{
				// The args start as UserSelect. A handler can cancel, or can choose Occurrence or
				// Recurrence to skip the dialog.
				BeforeRecurringAppointmentDeletedEventArgs e = new BeforeRecurringAppointmentDeletedEventArgs( appointment, RecurrenceEditType.UserSelect );
				this.FireBeforeRecurringAppointmentDeleted( e );

				if ( e.Cancel )
					return false;

				RecurrenceEditType recurrenceDelType = e.RecurrenceEditType;

				// The user is asked only when the choice was left open. The dialog carries the
				// component's styling and touch setting.
				if ( recurrenceDelType == RecurrenceEditType.UserSelect )
				{
					RecurrenceEditTypeDialogResult res = RecurrenceEditTypeDialogResult.Cancel;

					using( RecurrenceEditTypeDialog dlg = new RecurrenceEditTypeDialog( appointment, RecurrenceEditTypeDialogType.Delete ) )
					{
						dlg.StyleSetName = this.StyleSetName;
						dlg.UseAppStyling = this.UseAppStyling;


						dlg.TouchEnabled = TouchProviderManager.AreTouchMetricsEnabled(this.Container);

						dlg.ShowDialog();
						res = dlg.Result;
					}

					// Closing the dialog without a choice aborts the delete. No After event fires.
					if ( res == RecurrenceEditTypeDialogResult.Cancel )
						return false;

					// Any dialog result other than Occurrence deletes the whole series.
					recurrenceDelType = ( res == RecurrenceEditTypeDialogResult.Occurrence ) ? RecurrenceEditType.Occurrence : RecurrenceEditType.Series;
				}

				Appointment deletedAppointment = appointment;
				bool isVariance = false;
				bool isRoot = false;
				// An occurrence is only marked removed and stays in the collection. isVariance is
				// read before the flag is set, so it reports the occurrence's state prior to
				// deletion.
				if ( recurrenceDelType == RecurrenceEditType.Occurrence )
				{
					isVariance = appointment.IsVariance;
					appointment.IsRemoved = true;
				}
				else
				{
					Appointment rootAppointment = appointment.RecurringAppointmentRoot;
					deletedAppointment = rootAppointment;
					if ( rootAppointment != null )
					{
						isRoot = true;
						// The recurrence is cleared before removal. If Remove then fails, the root
						// stays in the collection without its recurrence, and false is returned
						// without the After event.
						rootAppointment.Recurrence = null;
						bool removed = this.Appointments.Remove( rootAppointment );
						if ( removed == false )
							return false;
					}
				}

				// For an occurrence the event reports the occurrence itself; for a series it
				// reports the root. isRoot is true only for a series delete.
				this.FireAfterRecurringAppointmentDeleted( new AfterRecurringAppointmentDeletedEventArgs( deletedAppointment, isVariance, isRoot ) );
			}

			return true;
		}

		#endregion AllowRecurringAppointments

		#region AppointmentActionsEnabled
		/// <summary>
		/// Returns or sets whether actions added to appointments are enabled or not at desgin-time.
		/// </summary>
		[DefaultValue( true )]
		[LocalizedCategory( "LC_Behavior" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription( "LD_UltraCalendarInfo_P_AppointmentActionsEnabled" )]
		public bool AppointmentActionsEnabled
		{
			get
			{
				return this.appointmentActionsEnabled;
			}
			set
			{
				// Assigning the current value is ignored.
				if ( value != this.appointmentActionsEnabled )
				{
					this.appointmentActionsEnabled = value;
					this.FireCalendarInfoChangedEventHelper( null, PropertyIds.AppointmentActionsEnabled );
				}
			}
		} 
		#endregion //AppointmentActionsEnabled

		
		#region Owners

		/// <summary>
		/// Returns the collection of Owner objects. This property is similar to the Overlays collection, except that owners can
		/// no longer have child objects called Overlays.
		/// </summary>
		/// <seealso cref="OwnersCollection"/>
		/// <seealso cref="Owner"/>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public OwnersCollection Owners
		{
			get
			{	
				// Created lazily, with the change handler hooked once at creation.
				if (this.owners == null)
				{
					this.owners = new OwnersCollection(this);
					this.owners.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

                // Each read of Owners asks an existing owners binding to sync first, so callers
                // see the bound data. A binding that was never created is not forced into
                // existence.
                if (this.dataBindingsForOwners != null)
                    this.dataBindingsForOwners.SyncCallback();

				return this.owners;
			}
		}

		/// <summary>
		/// Returns whether the Owners property should be serialized or not for the code generator.
		/// </summary>
		protected bool ShouldSerializeOwners()
		{
			// Zero or one owner is treated as the default and is not serialized. Only two or more
			// owners are written by the code generator.
			return null != this.owners && this.owners.Count > 1;
		}

        /// <summary>
        /// Resets the Owners property to its default state
        /// </summary>
        /// <seealso cref="UltraCalendarInfo.Owners"/>
        /// <seealso cref="ShouldSerializeOwners"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetOwners()
        {
            // Clearing happens only for a collection that already exists. In that case a changed
            // notification follows.
            if (null != this.owners)
            {
                this.owners.Clear();
                this.FireCalendarInfoChangedEventHelper(null, PropertyIds.Owners);
            }
        }

		#endregion //Owners
		
		#region VisibleOwners
		/// <summary>
		/// Returns a collection of visible owners, based on each color owner's visibility property
		/// </summary>
		/// <seealso cref="VisibleOwnersCollection"/>
		/// <seealso cref="Owner"/>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public VisibleOwnersCollection VisibleOwners
		{
			get
			{
				// Created lazily, without a property-change hook, unlike Owners.
				if (this.visibleOwners == null)
					this.visibleOwners = new VisibleOwnersCollection(this);

				return this.visibleOwners;
			}
		} 
		#endregion VisibleOwners


		#region OnBeforeAlternateSelectedDateRangeChange

		/// <summary>
		/// Occurs before the currently selected date range has been changed as a part of the Alternate Campaign View functionality.
		/// </summary>
		/// <remarks>
		/// <para class="body">This event will not fire under normal conditions. Only during an OnEndDrag or OnDropMonthCalendarCombo operation in a Campaign View will it ever fire. 
		/// It contains the original DateRange along with the AlternateDateRange and will fire only when the two are different and the ClickType for the operation 
		/// indicates the Alternate View is to be used.</para>
		/// </remarks>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraCalendarInfo.BeforeSelectedDateRangeChange"/>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraCalendarInfo.AfterAlternateSelectedDateRangeChange"/>
		[ LocalizedDescription( "LD_UltraCalendarInfo_E_BeforeAlternateSelectedDateRangeChange" ) ]
		[ LocalizedCategory( "LC_Behavior" ) ]
		public event BeforeSelectedDateRangeChangeEventHandler BeforeAlternateSelectedDateRangeChange;

		/// <summary>
		/// Invokes the BeforeAlternateSelectedDateRangeChange event handler. Raised before the currently selected date range for the Alternate View has been changed. 
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraCalendarInfo.BeforeAlternateSelectedDateRangeChange"/>
		protected virtual void OnBeforeAlternateSelectedDateRangeChange( BeforeSelectedDateRangeChangeEventArgs e )
		{
			// Fires only during Campaign View drag or drop operations. The guard sequence matches
			// the other events.
			if ( this.BeforeAlternateSelectedDateRangeChange == null )
				return;

			if ( !this.EventManager.CanFireEvent( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange ) )
				return;

			this.EventManager.IncrementInProgress( 
				Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange );

			try{
				this.BeforeAlternateSelectedDateRangeChange( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress( 
					Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange );
			}
		}

		#endregion OnBeforeAlternateSelectedDateRangeChange

		#region OnAfterAlternateSelectedDateRangeChange

		/// <summary>
		/// Occurs after the currently selected date range has been changed as a part of the Alternate Campaign View functionality
		/// </summary>
		/// <remarks>
		/// <para class="body">This event will not fire under normal conditions. Only during an OnEndDrag or OnDropMonthCalendarCombo operation in a Campaign View will it ever fire. 
		/// It contains the SelectedDateRange along with the AlternateDateRange that was not used and will fire only when the two are different and the ClickType for the operation 
		/// indicates the Alternate View is to be used.</para>
		/// </remarks>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraCalendarInfo.AfterSelectedDateRangeChange"/>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraCalendarInfo.BeforeAlternateSelectedDateRangeChange"/>
		[ LocalizedDescription( "LD_UltraCalendarInfo_E_AfterAlternateSelectedDateRangeChange" ) ]
		[ LocalizedCategory( "LC_Behavior" ) ]
		public event EventHandler AfterAlternateSelectedDateRangeChange;

		/// <summary>
		/// Invokes the AfterAlternateSelectedDateRangeChange event handler. Raised after the currently selected date range for the Alternate View has been changed.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraCalendarInfo.AfterAlternateSelectedDateRangeChange"/>
		protected virtual void OnAfterAlternateSelectedDateRangeChange( System.EventArgs e )
		{
			// The After counterpart of the alternate range event, using the same guard pattern.
			if ( this.AfterAlternateSelectedDateRangeChange == null )
				return;

			if ( !this.EventManager.CanFireEvent( Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AfterAlternateSelectedDateRangeChange ) )
				return;

			this.EventManager.IncrementInProgress( 
				Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AfterAlternateSelectedDateRangeChange );

			try{
				this.AfterAlternateSelectedDateRangeChange( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress( 
					Infragistics.Win.UltraWinSchedule.CalendarInfoEventIds.AfterAlternateSelectedDateRangeChange );
			}
		}

		#endregion OnAfterAlternateSelectedDateRangeChange

		#endregion //Public

		#endregion //Methods
	}
}
