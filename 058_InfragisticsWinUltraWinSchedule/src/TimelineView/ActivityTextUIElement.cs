#region Using directives
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UIActionNotification;
using System.ComponentModel;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Shared;
#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    #region ActivityTextUIElementBase
    /// <summary>
    /// Concrete base class for <see cref="ActivityUIElementBase"/> derived classes.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class ActivityTextUIElementBase : Infragistics.Win.TextUIElement
    {
        /// <summary>
        /// Initializes a new <see cref="ActivityTextUIElementBase"/>
        /// </summary>
        /// <param name="parent">The parent element.</param>
        /// <param name="text">The element text.</param>
        public ActivityTextUIElementBase( ActivityUIElementBase parent, string text )
            : base( parent, text )
        {
            // Text is also passed to the base constructor; setting it again here keeps the
            // constructor path and a later re-Initialize with new text identical.
            this.Initialize( text );
        }

        /// <summary>
        /// Performs initialization of the element.
        /// </summary>
        /// <param name="text">The element text.</param>
        public void Initialize( string text )
        {
            this.Text = text;
        }
    }
    #endregion // ActivityTextUIElementBase

    #region AppointmentTextUIElementBase
    /// <summary>
    /// Concrete base class for <see cref="AppointmentUIElement"/> derived classes.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class AppointmentTextUIElementBase : ActivityTextUIElementBase
    {
        #region Base Class Overrides

        #region Constructor
        public AppointmentTextUIElementBase( AppointmentUIElement parent, string text )
            : base( parent, text )
        {
        }	
        #endregion // Constructor
 
        #region InitAppearance

        /// <summary>
        /// Provides initialization of appearance data specific to individual items.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Base class implementation invokes this method just after it has initialized
        /// the <see cref="AppearanceData"/> with the Appearance associated with the element's type,
        /// if any.
        /// </p>
        /// </remarks>
        /// <param name="appearance"><see cref="AppearanceData"/> object to be set with initial values</param>
        /// <param name="requestedProps">Flags to indicate which properties are required</param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            // Assumes the element is hosted in an UltraTimelineView; any other control leaves view
            // null and the ResolveAppointmentAppearance call below throws.
            UltraTimelineView view = this.Control as UltraTimelineView;
            AppointmentUIElement aptUIElem = this.GetAncestor( typeof( AppointmentUIElement ) ) as AppointmentUIElement;
            // Outside an appointment element, a null appointment and the Normal role state are
            // passed on, so appearance resolution must tolerate a null appointment.
            Appointment appointment = aptUIElem != null ? aptUIElem.Appointment : null;

            RoleState roleState = aptUIElem != null ? aptUIElem.RoleState : RoleState.Normal;

            view.AppearanceManager.ResolveAppointmentAppearance( appointment,
                                                                 roleState,
                                                                 ref appearance,
                                                                 ref requestedProps,
                                                                 this.AppearanceResolutionContext);
        }

        #endregion // InitAppearance      

        #endregion // Base Class Overrides  

        #region Internal Methods

        #region AppearanceResolutionContext

        internal virtual AppointmentAppearanceResolutionContext AppearanceResolutionContext
        {
            get
            {
                // Derived elements override this so that the same appointment resolves different
                // appearances for its location and its time text.
                return AppointmentAppearanceResolutionContext.Appointment;
            }
        }

        #endregion // AppearanceResolutionContext

        #endregion // Internal Methods

        #region Public Properties

        #region Appointment

        /// <summary>
        /// Returns the associated <see cref="Appointment"/>.
        /// </summary>
        public Appointment Appointment
        {
            get
            {
                return this.GetContext( typeof( Appointment ) ) as Appointment;
            }
        }

        #endregion // Appointment

        #endregion // Public Properties
   
    }
    #endregion // AppointmentTextUIElementBase

    #region AppointmentLocationUIElement
    /// <summary>
    /// The UI element that represents the appointment location within an appointment.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class AppointmentLocationUIElement : AppointmentTextUIElementBase
    {
        #region Constructor
        public AppointmentLocationUIElement( AppointmentUIElement parent, string text )
            : base( parent, text )
        {
            // Tracks how many characters were actually drawn, which lets a truncated location be
            // detected after rendering.
            this.TrackCharactersRendered = true;
        }
        #endregion // Constructor
 
        #region AppearanceResolutionContext

        internal override AppointmentAppearanceResolutionContext AppearanceResolutionContext
        {
            get
            {
                return AppointmentAppearanceResolutionContext.Location;
            }
        }

        #endregion // AppearanceResolutionContext

        #region Base Class Overrides

        #region GetContext

        public override object GetContext(Type type, bool checkParentElementContexts)
        {
            // Hit tests over this element report the Location area instead of falling through to
            // the parent's generic area.
            if ( type == typeof( AppointmentHitTestArea ) )
                return AppointmentHitTestArea.Location;

            return base.GetContext( type, checkParentElementContexts );
        } 

        #endregion // GetContext   
     
        #endregion // Base Class Overrides

        #region Public Properties

		#region Location

        /// <summary>
        /// Returns the location of the associated appointment.
        /// </summary>
		public string Location
        {
            get
            {
                Appointment appointment = this.Appointment;
                // Returns an empty string rather than null when no appointment is found in the
                // element's context.
                return appointment != null ? appointment.Location : string.Empty;
            }
        }

		#endregion // Location

		#endregion // Public Properties
	}
    #endregion // AppointmentLocationUIElement

    #region AppointmentTimeUIElement
    /// <summary>
    /// The UI element that represents an appointment time within an appointment.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class AppointmentTimeUIElement : AppointmentTextUIElementBase
    {
        #region Private Members

        private bool start = true;
        private bool end = true;

        #endregion // Private Members

        #region Constructor
        public AppointmentTimeUIElement( AppointmentUIElement parent, string text, bool start, bool end )
            : base( parent, text )
        {
            // The base constructor has already set the text; this call repeats that step and also
            // stores the start and end flags.
            this.Initialize( text, start, end );
        }
        #endregion // Constructor
 
            #region Methods

                #region Initialize

        /// <summary>
        /// Performs initialization.
        /// </summary>
        /// <param name="text">The element text.</param>
        /// <param name="start">Specifies whether the element is for the appointment start.</param>
        /// <param name="end">Specifies whether the element is for the appointment end.</param>
        public void Initialize( string text, bool start, bool end )
        {
            this.Initialize( text );
            this.start = start;
            this.end = end;
        } 

                #endregion // Initialize

            #endregion // Methods   

        #region Internal Methods

        #region AppearanceResolutionContext

        internal override AppointmentAppearanceResolutionContext AppearanceResolutionContext
        {
            get
            {
                // Both flags true means one element shows the whole time span; start only gives
                // StartTime; any other combination, including both false, falls back to EndTime.
                return this.start && this.end
                    ? AppointmentAppearanceResolutionContext.StartAndEndTime
                    : this.start
                    ? AppointmentAppearanceResolutionContext.StartTime
                    : AppointmentAppearanceResolutionContext.EndTime;
            }
        }

        #endregion // AppearanceResolutionContext

        #endregion // Internal Methods

        #region Base Class overrides

        #region GetContext

        /// <summary>
        /// Returns the specified context associated with this element, or null if no 
        /// such context could be found.
        /// </summary>
        /// <param name="type">The Type of context, which most be one of the derived 
        /// context types.
        /// </param>
        /// <param name="checkParentElementContexts">If true, both this element and its 
        /// parent element will be checked for a matching context. Otherwise only 
        /// this element will be checked.</param>
        /// <returns>Returns the specified context associated with this element, or null if no 
        /// such context could be found.
        /// </returns>
        public override object GetContext( Type type, bool checkParentElementContexts )
        {
            // Uses the same flag mapping as AppearanceResolutionContext, so the hit-test area and
            // the appearance context always agree.
            if ( type == typeof( AppointmentHitTestArea ) )
                return this.start && this.end 
                    ? AppointmentHitTestArea.StartAndEnd
                    : this.start
                    ? AppointmentHitTestArea.Start
                    : AppointmentHitTestArea.End;

            return base.GetContext( type, checkParentElementContexts );
        } 

        #endregion // GetContext      

        #region ToString
        public override string ToString()
        {
            return this.Text;
        }	
        #endregion // ToString

        #endregion // Base Class overrides   
    }
    #endregion // AppointmentTimeUIElement

    #region DateTimeContinuationUIElement
    /// <summary>
    /// Base class for continuation image UI elements.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class DateTimeContinuationUIElement : ActivityIndicatorUIElementBase
    {
        #region Static Data Members

        /// <summary>
        /// Defines the default size of the element.
        /// </summary>
        public static readonly Size ElementDefaultSize = ToFromArrow.imageSize;

        #endregion // Static Data Memebers

        #region Private Members

        private bool from = true;

        #endregion // Private Members

        #region Constructor
        public DateTimeContinuationUIElement( ActivityUIElementBase parent, bool from )
            : base( parent )
        {
            // The from flag must be stored before base.Initialize runs, because IndicatorImage
            // reads it to choose the arrow image.
            this.Initialize( from );
            this.CenterImage = true;
        }
        #endregion // Constructor
 
            #region Methods

                #region Initialize

        /// <summary>
        /// Performs initialization.
        /// </summary>
        /// <param name="from">Specifies whether the element represents the to or from indicator.</param>
        public void Initialize( bool from )
        {
            this.from = from;
            // Repeats the image initialization already done by the base constructor, which ran
            // while the from flag still held its default of true; this pass picks up the caller's
            // value.
            base.Initialize();
        }
     
                #endregion // Initialize  
      
            #endregion // Methods   

        #region Base Class Overrides

                #region IndicatorImage

        /// <summary>
        /// Returns the indicator image.
        /// </summary>
        protected override System.Drawing.Image IndicatorImage
        {
            get
            {
                UltraTimelineView view = this.Control as UltraTimelineView;

                return view != null ? view.GetArrowImage( this.from ) : null;
            }
        }	
                #endregion // IndicatorImage
            
                #region ElementSize

        /// <summary>
        /// Returns the fixed size of the element.
        /// </summary>
        protected internal override Size ElementSize
        {
            get
            {
				return DateTimeContinuationUIElement.ElementDefaultSize;
            }
        } 

                #endregion // ElementSize   
 
                #region GetContext

        /// <summary>
        /// Returns the specified context associated with this element, or null if no 
        /// such context could be found.
        /// </summary>
        /// <param name="type">The Type of context, which most be one of the derived 
        /// context types.
        /// </param>
        /// <param name="checkParentElementContexts">If true, both this element and its 
        /// parent element will be checked for a matching context. Otherwise only 
        /// this element will be checked.</param>
        /// <returns>Returns the specified context associated with this element, or null if no 
        /// such context could be found.
        /// </returns>
        public override object GetContext( Type type, bool checkParentElementContexts )
        {
            // A bool context request returns the from flag itself: true for the start-side
            // indicator, false for the end-side one.
            if ( type == typeof(bool) )
                return this.from;
            else if ( type == typeof( AppointmentHitTestArea ) )
                return this.from ? AppointmentHitTestArea.DateTimeContinuationIndicatorFrom : AppointmentHitTestArea.DateTimeContinuationIndicatorTo;
            else if ( type == typeof( HolidayHitTestArea ) )
                return this.from ? HolidayHitTestArea.DateTimeContinuationIndicatorFrom : HolidayHitTestArea.DateTimeContinuationIndicatorTo;

            return base.GetContext( type, checkParentElementContexts );
        } 

                #endregion // GetContext

                #region ToString
        public override string ToString()
        {
            ActivityBase activity = this.GetContext( typeof( ActivityBase ) ) as ActivityBase;

            if ( activity != null )
                return ToString( activity, this.from );

            return base.ToString();
        }	
                #endregion // ToString

            #endregion // Base Class Overrides        

            #region Statics

                #region ToString

        internal static string ToString( ActivityBase activity, bool from )
        {
            if ( activity == null )
                return string.Empty;

            bool allDay = activity.IsAllDayEvent == DefaultableBoolean.True;
            // For all-day activities the end is passed through ActivityBase.Ceiling before it is
            // shown; the start is always used as stored.
            DateTime value = from ? activity.Start : allDay ? ActivityBase.Ceiling( activity.End ) : activity.End;
            string date = value.ToShortDateString();
            // The timed branch selects the resource keys named DateAndTime and passes both a
            // time and a date; all-day activities pass only the date.
            string prefix = from
                ? !allDay ? "DateTimeContinuationUIElement_ToolTipTextFormat_Start_DateAndTime" : "DateTimeContinuationUIElement_ToolTipTextFormat_Start_DateOnly"
                : !allDay ? "DateTimeContinuationUIElement_ToolTipTextFormat_End_DateAndTime" : "DateTimeContinuationUIElement_ToolTipTextFormat_End_DateOnly";

            if ( !allDay )
            {
                string time = UltraScheduleControlBase.GetFormattedActivityTime(value);

                return SR.GetString( prefix, time, date );
            }

            return SR.GetString( prefix, date );
        } 

                #endregion // ToString

            #endregion // Statics
    }
    #endregion // DateTimeContinuationUIElement

    #region ReminderIndicatorUIElement
    /// <summary>
    /// Represents the appointment reminder indicator UI element.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class ReminderIndicatorUIElement : AppointmentIndicatorUIElementBase
    {
        /// <summary>
        /// Defines the default size of the element.
        /// </summary>
        public static readonly Size ElementDefaultSize = new Size( 16, 13 );

        #region Constructor
        public ReminderIndicatorUIElement( AppointmentUIElement parent ) : base ( parent )
        {
        }

        #endregion // Constructor

            #region Base Class Overrides

                #region IndicatorImage
        /// <summary>
        /// Returns the indicator image.
        /// </summary>
        protected override Image IndicatorImage
        {
            get
            {
                UltraTimelineView view = this.Control as UltraTimelineView;

                return view != null ? view.ReminderSymbol : null;
            }
        }	
                #endregion // IndicatorImage
            
                #region ElementSize
        /// <summary>
        /// Returns the fixed size of the element.
        /// </summary>
        protected internal override Size ElementSize
        {
            get
            {
                return ReminderIndicatorUIElement.ElementDefaultSize;
            }
        } 

                #endregion // ElementSize

			#region ColorMaps

		/// <summary>
        /// Returns the colors maps that should be used to render the image.
        /// </summary>
        /// <returns>The colors maps that should be used to render the image.</returns>
        protected internal override ColorMap[] GetColorMaps()
        {
            return new ColorMap[] { MAGENTA_TO_TRANSPARENT };
        } 

			#endregion // ColorMaps

				#region GetContext

        /// <summary>
        /// Returns the specified context associated with this element, or null if no 
        /// such context could be found.
        /// </summary>
        /// <param name="type">The Type of context, which most be one of the derived 
        /// context types.
        /// </param>
        /// <param name="checkParentElementContexts">If true, both this element and its 
        /// parent element will be checked for a matching context. Otherwise only 
        /// this element will be checked.</param>
        /// <returns>Returns the specified context associated with this element, or null if no 
        /// such context could be found.
        /// </returns>
        public override object GetContext( Type type, bool checkParentElementContexts )
        {
            if ( type == typeof( AppointmentHitTestArea ) )
                return AppointmentHitTestArea.Reminder;
			else if ( type == typeof( Reminder ) )
			{
				Appointment apt = this.Appointment;
				return apt != null ? apt.Reminder : null;
			}

            return base.GetContext( type, checkParentElementContexts );
        } 

                #endregion // GetContext

				#region ToString
        public override string ToString()
        {
            Appointment appointment = this.GetContext( typeof( Appointment ) ) as Appointment;

            // Reminder text is used only when GetHasReminder(true) confirms a reminder; otherwise
            // the base description is returned.
            if ( appointment != null && appointment.GetHasReminder( true ) )
                return appointment.Reminder.ToString();

            return base.ToString();
        }	
				#endregion // ToString

		    #endregion // Base Class Overrides
    }
    #endregion // ReminderIndicatorUIElement

    #region RecurrenceIndicatorUIElement
    /// <summary>
    /// Represents the appointment recurrence or recurrence variance indicator UI element.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class RecurrenceIndicatorUIElement : AppointmentIndicatorUIElementBase
    {
        /// <summary>
        /// Defines the default size of the element.
        /// </summary>
        public static readonly Size ElementDefaultSize = new Size( 14, 13 );

        #region Private Members

        private bool variance = true;

        #endregion // Private Members

        #region Constructor
        public RecurrenceIndicatorUIElement( AppointmentUIElement parent, bool variance )
            : base( parent )
        {
            // The variance flag must be set before base.Initialize, because IndicatorImage uses it
            // to choose between the variance and recurrence symbols.
            this.Initialize( variance );
            this.CenterImage = true;
        }
        #endregion // Constructor
 
            #region Methods

                #region Initialize

        /// <summary>
        /// Performs initialization.
        /// </summary>
        /// <param name="variance">Specifies whether the indicator is for a recurrence variance.</param>
        public void Initialize( bool variance )
        {
            this.variance = variance;
            base.Initialize();
        }
     
                #endregion // Initialize  
      
            #endregion // Methods   

			#region Base Class Overrides

                #region IndicatorImage
        /// <summary>
        /// Returns the indicator image.
        /// </summary>
        protected override Image IndicatorImage
        {
            get
            {
                UltraTimelineView view = this.Control as UltraTimelineView;
				if ( view == null )
					return null;
				
				return this.variance ? view.VarianceSymbol : view.RecurrenceSymbol;
            }
        }	
                #endregion // IndicatorImage
            
                #region ElementSize
        /// <summary>
        /// Returns the fixed size of the element.
        /// </summary>
        protected internal override Size ElementSize
        {
            get
            {
                return RecurrenceIndicatorUIElement.ElementDefaultSize;
            }
        } 

                #endregion // ElementSize

				#region ColorMaps

		/// <summary>
        /// Returns the colors maps that should be used to render the image.
        /// </summary>
        /// <returns>The colors maps that should be used to render the image.</returns>
        protected internal override ColorMap[] GetColorMaps()
        {
            return new ColorMap[] { MAGENTA_TO_TRANSPARENT };
        } 

				#endregion // ColorMaps
		       
                #region GetContext

        /// <summary>
        /// Returns the specified context associated with this element, or null if no 
        /// such context could be found.
        /// </summary>
        /// <param name="type">The Type of context, which most be one of the derived 
        /// context types.
        /// </param>
        /// <param name="checkParentElementContexts">If true, both this element and its 
        /// parent element will be checked for a matching context. Otherwise only 
        /// this element will be checked.</param>
        /// <returns>Returns the specified context associated with this element, or null if no 
        /// such context could be found.
        /// </returns>
        public override object GetContext( Type type, bool checkParentElementContexts )
        {
            if ( type == typeof( AppointmentHitTestArea ) )
                return AppointmentHitTestArea.Recurrence;
            else if ( type == typeof( AppointmentRecurrence ) )
                return this.Recurrence;

            return base.GetContext( type, checkParentElementContexts );
        } 

                #endregion // GetContext

				#region ToString
        public override string ToString()
        {
            Appointment appointment = this.GetContext( typeof( Appointment ) ) as Appointment;
            // The description always comes from the recurring root appointment, so an occurrence
            // or a variance reports its series' recurrence.
            Appointment activityRoot = appointment != null ? appointment.RecurringAppointmentRoot : null;

            if ( activityRoot != null && activityRoot.Recurrence != null )
                return activityRoot.Recurrence.Description;

            return base.ToString();
        }	
				#endregion // ToString

            #endregion // Base Class Overrides

        #region Public Properties

		#region Recurrence

		/// <summary>
        /// Returns the associated <see cref="AppointmentRecurrence"/> instance.
        /// </summary>
        public AppointmentRecurrence Recurrence
        {
            get
            {
                Appointment appointment = this.GetContext( typeof( Appointment ) ) as Appointment;
                Appointment activityRoot = appointment != null ? appointment.RecurringAppointmentRoot : null;

                return activityRoot != null ? activityRoot.Recurrence : null;
            }
        } 

		#endregion //Recurrence

        #endregion // Public Properties
    }
    #endregion // RecurrenceIndicatorUIElement

}
