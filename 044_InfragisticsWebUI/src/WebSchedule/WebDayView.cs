using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
    #region WebDayView Editor Help Documentation Comment

    /// <summary>
    /// Provides appointment and activity support for the End-User (users not authorized to add or edit activities can only view appointments. 
    /// Users authorized to add or edit activities can also add, edit, and delete appointments.
    /// For authorized users, double clicking an empty space adds an appointment. 
    /// Double clicking an appointment opens the activity dialog which allows users to edit the appointment.
    /// </summary>

    #endregion // WebDayView Editor Help Documentation Comment  
    [Infragistics.Shared.UltraLicense("WebDayView")]
    [Designer("Infragistics.WebUI.WebSchedule.Design.WebDayViewDesigner,Fensarix.WebUI.WebSchedule.v11.2.Design, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    [ParseChildren(true)]
    [DefaultProperty("WebScheduleInfoID")]
    [ToolboxData("<{0}:WebDayView runat=server></{0}:WebDayView>")]
    [LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
    [DefaultEvent("")]
    public class WebDayView : WebScheduleViewBase, ISmartCallbackRender
    {
        #region BackwardsCompatibility
        /// <summary>
        /// These fields are kept only for compatibility. Nothing shown here reads them.
        /// </summary>
        internal bool     twoDigitHour  = false;
        internal bool twelveHours = true;
        #endregion //BackwardsCompatibility
        #region Constructor
        /// <summary>
        /// Initializes a new instance of WebDayView.
        /// </summary>
        public WebDayView()
        {
            // The script key, file name and resource name must match the embedded script so that
            // it is registered once per page.
            clientScriptRegisterKey = "ig_webdayview";
            this.defaultJavaScriptFileName = DefaultJavaScriptFileName;
            this.defaultStyleSheetFileName = DefaultStyleSheetFileName;
            this.styleInfoName = Infragistics.WebUI.Shared.AppStyling.StyleInfoNames.WebDayView;
            this.javaScriptFile = "ig_webdayview.js";
            this.resourceJavaScript = "Infragistics.WebUI.WebSchedule.js.ig_webdayview.js";
        }
        #endregion //Constructor
        #region Overrides

        /// <summary>
        /// Creates the style object used by the control.
        /// </summary>
        protected override System.Web.UI.WebControls.Style CreateControlStyle()
        {
            // The style tracks view state only when the control already does, so state is not lost
            // if it is created after tracking has begun.
            Style style = new Style(this.IsTrackingViewState);
            base.InitializeStyle("Control " + StylePrefix + "DayViewFrame", style);
            return style;
        }
		
        /// <summary>
        /// A callback for creating a sub-object (see the SubObjects property).
        /// </summary>
        /// <param name="id">The string identifier of the sub-object.</param>
        protected override IStateManager CreateSubObject(string id)
        {
            // Each id maps to the getter of the same style. The getter creates and registers the
            // style on first use, so restoring state for any of these ids yields a live object.
            if (id == CaptionHeaderStyleId)
            {
                return this.CaptionHeaderStyle;
            }
            else if (id == DayHeaderStyleId)
            {
                return this.DayHeaderStyle;
            }
            else if (id == WorkingTimeSlotStyleId)
            {
                return this.WorkingTimeSlotStyle;
            }
            else if (id == NonWorkingTimeSlotStyleId)
            {
                return this.NonWorkingTimeSlotStyle;
            }
            else if (id == TodayHeaderStyleId)
            {
                return this.TodayHeaderStyle;
            }
            else if (id == TimeSlotLabelStyleId)
            {
                return this.TimeSlotLabelStyle;
            }
            else if (id == TimeSlotLabelMinutesStyleId)
            {
                return this.TimeSlotLabelMinutesStyle;
            }
            else if (id == AllDayEventAreaStyleId)
            {
                return this.AllDayEventAreaStyle;
            }
            else if (id == AllDayEventAreaSelectedStyleId)
            {
                return this.AllDayEventAreaSelectedStyle;
            }
            else if (id == AllDayEventStyleId)
            {
                return this.AllDayEventStyle;
            } 
            else if (id == AllDayEventSelectedStyleId)
            {
                return this.AllDayEventSelectedStyle;
            } 
            else if (id == ActivityEdgeStyleId)
            {
                return this.ActivityEdgeStyle;
            }
            else if (id == ActivityEdgeLeftStyleId)
            {
                return this.ActivityEdgeLeftStyle;
            }
            else if (id == ActivityHoverStyleId)
            {
                return this.ActivityHoverStyle;
            }
            else if (id == ActivityEdgeBusyStyleId)
            {
                return this.ActivityEdgeBusyStyle;
            }
            else if (id == ActivityEdgeTentativeStyleId)
            {
                return this.ActivityEdgeTentativeStyle;
            }
            else if (id == ActivityEdgeOutofOfficeStyleId)
            {
                return this.ActivityEdgeOutofOfficeStyle;
            }
            else if (id == ActivityEdgeFreeStyleId)
            {
                return this.ActivityEdgeFreeStyle;
            }
            else if (id == MultiDayEventArrowLeftStyleId)
            {
                return this.MultiDayEventArrowLeftStyle;
            }
            else if (id == MultiDayEventArrowRightStyleId)
            {
                return this.MultiDayEventArrowRightStyle;
            }
            else if (id == "ClientEvents")
            {
                return this.ClientEvents;
            }
            // Ids not listed here are left to the base class.
            return base.CreateSubObject (id);
        }

        /// <summary>
        /// Raises the PreRender event.
        /// </summary>
        protected override void OnPreRender(System.EventArgs e)
        {
            // The counter is incremented before the callback check, so every view registers with
            // the shared schedule info, including during callbacks.
            this.WebScheduleInfo._scriptManagerCountrolCount ++;
			// During a callback the base PreRender is skipped. Callback output is produced through
			// Render(Hashtable) instead.
			if (this.WebScheduleInfo.IsCallBack)
				return;
            base.OnPreRender (e);
        }
        /// <summary>
        /// Creates Renderer for this control
        /// </summary>
        /// <returns>Renderer for this control</returns>
        protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
        {
            return new WebDayViewRenderer(this, WebAgent );
        }
        /// <summary>
        /// Called by the ASP.NET framework after the custom server control is rendered.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            EnsureRenderer();

            if (!IsDesignMode)
            {
                // The script block and post-data field are emitted only at run time. At design
                // time, only the visible contents are rendered.
                this.WebScheduleInfo.RegisterScriptBlock(renderer.RenderControlScript("WebDayView").ToString(), false, writer);
                renderer.RenderPostDataField(writer);
            }
            // Contents are rendered after the script and the post-data field in both modes.
            renderer.RenderContents(writer);

        }
        protected override void InitializeStyles()
        {        
            // Default styles are pushed in explicitly only at design time and only when app
            // styling is not resolved. In every other case, only the base initialization runs.
            if(!WebAgent.EnableAppStylingResolved && this.WebAgent.IsDesignMode)
            {
                InitializeStyle("Control", this.ControlStyle as Style);
                InitializeStyle(CaptionHeaderStyleId, this.CaptionHeaderStyle);
                InitializeStyle(DayHeaderStyleId, this.DayHeaderStyle);
                InitializeStyle(WorkingTimeSlotStyleId, this.WorkingTimeSlotStyle);
                InitializeStyle(NonWorkingTimeSlotStyleId, this.NonWorkingTimeSlotStyle);
                InitializeStyle(TodayHeaderStyleId, this.TodayHeaderStyle);
                InitializeStyle(TimeSlotLabelStyleId, this.TimeSlotLabelStyle);
                InitializeStyle(TimeSlotLabelMinutesStyleId, this.TimeSlotLabelMinutesStyle);
                InitializeStyle(AllDayEventAreaStyleId, this.AllDayEventAreaStyle);
                InitializeStyle(AllDayEventAreaSelectedStyleId, this.AllDayEventAreaSelectedStyle);
                InitializeStyle(AllDayEventStyleId, this.AllDayEventStyle);
                InitializeStyle(AllDayEventSelectedStyleId, this.AllDayEventSelectedStyle);
                InitializeStyle(ActivityEdgeStyleId, this.ActivityEdgeStyle);
                InitializeStyle(ActivityEdgeLeftStyleId, this.ActivityEdgeLeftStyle);
                InitializeStyle(ActivityHoverStyleId, this.ActivityHoverStyle);
                InitializeStyle(ActivityEdgeBusyStyleId, this.ActivityEdgeBusyStyle);
                InitializeStyle(ActivityEdgeTentativeStyleId, this.ActivityEdgeTentativeStyle);
                InitializeStyle(ActivityEdgeOutofOfficeStyleId, this.ActivityEdgeOutofOfficeStyle);
                InitializeStyle(ActivityEdgeFreeStyleId, this.ActivityEdgeFreeStyle);
                InitializeStyle(MultiDayEventArrowLeftStyleId, this.MultiDayEventArrowLeftStyle);
                InitializeStyle(MultiDayEventArrowRightStyleId, this.MultiDayEventArrowRightStyle);
            }
            // The base initialization runs in every case and always after the per-part styles.
            base.InitializeStyles();      
        }
        #endregion //Overrides
		#region Documentation Comments
		/// <summary>
		/// Gets or sets the name of the style sheet file.
		/// </summary>
		/// <remarks>
		/// <b>StyleSheetFileName</b> property gets or sets the filename of the stylesheet file.
		/// </remarks>
		#endregion
		[DefaultValue("")]
        public override string StyleSheetFileName
        {
            get
            {
              // A null base value falls back to the default file name, so callers never receive
              // null from this getter.
              string returnString = base.StyleSheetFileName;
              if(returnString == null)
                  returnString = DefaultStyleSheetFileName;
              return returnString;			
            }
            set
            {
              base.StyleSheetFileName = value;                          
            }
        }
		#region Documentation Comments
		/// <summary>
		/// Gets or sets the name of the JavaScript file.
		/// </summary>
		/// <remarks>
		/// <b>JavaScriptFileName</b> property gets or sets the filename of the JavaScript file.
		/// </remarks>
		#endregion
		[DefaultValue(DefaultJavaScriptFileName)]
        public override string JavaScriptFileName
        {
            get
            {
				return base.JavaScriptFileName;			
            }
            set
            {
              base.JavaScriptFileName = value;  
            }
        }
        /// <summary>
        /// Not supported in this view.
        /// </summary>
        [Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
        public override string CaptionFormatString
        {
            get
            {
                return base.CaptionFormatString;
            }
            set
            {
                base.CaptionFormatString = value;  
            }
        }
        /// <summary>
        /// Not supported by WebSchedule.
        /// </summary>
        [Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
        public override string AccessKey
        {
            get
            {
                return base.AccessKey;
            }
            set
            {
                base.AccessKey = value;
            }
        }
        #region TimeSlotInterval
        /// <summary>
        /// Determines what slot intervals will be used for the activities.
        /// </summary>
        [DefaultValue(DefaultTimeSlotInterval)]   
        [LocalizedDescription("LC_WebDayView_P_TimeSlotInterval")]
        [LocalizedCategory("LC_Appearance")]
        public TimeSlotInterval TimeSlotInterval
        {
            get
            {
                return (TimeSlotInterval)this.GetValue(TimeSlotIntervalId, DefaultTimeSlotInterval);
            }
            set
            {
                this.SetValue(TimeSlotIntervalId, value);   
            }
        }
        #endregion //TimeSlotInterval
        #region DayHeaderFormatString

        /// <summary>
        /// Determines the foramt that will be used for the day headers.
        /// </summary>        
        [DefaultValue(DefaultDayHeaderFormatString)]
        [LocalizedDescription("LC_WebDayView_P_DayHeaderFormatString")]
        [LocalizedCategory("LC_Appearance")]
        public string DayHeaderFormatString
        {
            get
            {
                return (string)this.GetValue(DayHeaderFormatStringId, DefaultDayHeaderFormatString);
            }
            set
            {
                this.SetValue(DayHeaderFormatStringId, value);   
            }
        }
        #endregion DayHeaderFormatString
        #region CaptionHeaderText

        /// <summary>
        /// Determines the text displayed in the caption header.
        /// </summary>
        [DefaultValue(DefaultCaptionHeaderText)]
        [LocalizedDescription("LC_WebDayView_P_CaptionHeaderText")]
        [LocalizedCategory("LC_Appearance")]
        public string CaptionHeaderText
        {
            get
            {
                return (string)this.GetValue(CaptionHeaderTextId, DefaultCaptionHeaderText);
            }
            set
            {
                this.SetValue(CaptionHeaderTextId, value);   
            }
        }
        #endregion CaptionHeaderText
        #region VisibleDays
		/// <summary>
		/// Gets or sets the number of view days to be displayed since the ActiveDay.
		/// </summary>
		/// <remarks>
		/// Values below 1 are set to 1 and values above the maximum number of days are set to the maximum.
		/// </remarks>
        [DefaultValue(DefaultVisibleDays)]
        [LocalizedDescription("LC_WebDayView_P_VisibleDays")]
        [LocalizedCategory("LC_Appearance")]
        public int VisibleDays
        {
            get
            {
                return (int)this.GetValue(VisibleDaysId, DefaultVisibleDays);
            }
            set
            {
                // The value is clamped to the range 1..MaximumNumberOfDays (14). For example, 0 is
                // stored as 1 and 20 is stored as 14.
                if(value < 1)
                    value = 1;
                if(value > MaximumNumberOfDays)
                    value = MaximumNumberOfDays;
                this.SetValue(VisibleDaysId, value);   
            }
        }
        #endregion VisibleDays
        #region ActivityHeightMinimum
        /// <summary>
        /// Determines the minimum height in pixels of an activity.
        /// </summary>
        [DefaultValue(DefaultActivityHeightMinimum)]
        [LocalizedDescription("LC_WebDayView_P_ActivityHeightMinimum")]
        [LocalizedCategory("LC_Behavior")]
        public int ActivityHeightMinimum
        {
            get
            {
                return (int)this.GetValue(ActivityHeightMinimumId, DefaultActivityHeightMinimum);
            }
            set
            {
                // Negative heights are stored as 0, so the minimum is never negative.
                if(value < 0)
                    value = 0;
                this.SetValue(ActivityHeightMinimumId, value);   
            }
        }
        #endregion ActivityHeightMinimum
        #region ActivityWidthMinimum
        /// <summary>
        /// Determines the minimum width in pixels of an activity.
        /// </summary>
        [DefaultValue(DefaultActivityWidthMinimum)]
        [LocalizedDescription("LC_WebDayView_P_ActivityWidthMinimum")]
        [LocalizedCategory("LC_Behavior")]
        public int ActivityWidthMinimum
        {
            get
            {
                return (int)this.GetValue(ActivityWidthMinimumId, DefaultActivityWidthMinimum);
            }
            set
            {
                // Negative widths are stored as 0. The default width is 15.
                if(value < 0)
                    value = 0;
                this.SetValue(ActivityWidthMinimumId, value);   
            }
        }
        #endregion ActivityWidthMinimum
        #region TimeSlotLabelType
        /// <summary>
        /// Determines the type of the time slot labels.
        /// </summary>
        [DefaultValue(DefaultTimeSlotLabelType)]
        [LocalizedDescription("LC_WebDayView_P_TimeSlotLabelType")]
        [LocalizedCategory("LC_Appearance")]
        public TimeSlotLabelType TimeSlotLabelType
        {
            get
            {
                return (TimeSlotLabelType)this.GetValue(TimeSlotLabelTypeId, DefaultTimeSlotLabelType);
            }
            set
            {
                this.SetValue(TimeSlotLabelTypeId, value);   
            }
        }
        #endregion TimeSlotLabelType

        #region ScrollPosition
        /// <summary>
        /// Determines the rounded hour in military time that the WebDayView will be initially scrolled to.
        /// </summary>
        [DefaultValue(-1)]
        [LocalizedDescription("LC_WebDayView_P_ScrollPosition")]
        [LocalizedCategory("LC_Behavior")]
        public int ScrollPosition
        {
            get
            {
                // -1 is the unset value, and it is the default. Other values are stored as given,
                // with no range check.
                return (int)this.GetValue(ScrollPositionId, -1);
            }
            set
            {
                this.SetValue(ScrollPositionId, value);   
            }
        }
        #endregion ScrollPosition
        #region TimeDisplayFormat
        /// <summary>
        /// Specifies how to display the time on the control.
        /// </summary>
        [DefaultValue(DefaultTimeDisplayFormat)]
        [LocalizedDescription("LD_WebScheduleViewBase_P_TimeDisplayFormat")]
        [LocalizedCategory("LC_Appearance")]
        public TimeDisplayFormat TimeDisplayFormat
        {
            get
            {
                // A stored value of another type falls back to Default rather than failing the
                // cast.
                object val = this.GetValue(TimeDisplayFormatId, DefaultTimeDisplayFormat);
                if (val is TimeDisplayFormat)
                    return (TimeDisplayFormat)val;
                return Infragistics.WebUI.WebSchedule.TimeDisplayFormat.Default;
            }
            set
            {
                this.SetValue(TimeDisplayFormatId, value);
            }
        }
        #endregion TimeDisplayFormat

        #region AppointmentFormatString
        /// <summary>
        /// Specifies a HTML Snippet format to define the look of the Appointments.
        /// </summary>
        [DefaultValue(DefaultAppointmentFormatString)]
        [LocalizedDescription("LC_WebScheduleView_P_AppointmentFormatString")]
        [LocalizedCategory("LC_Behavior")]
        public string AppointmentFormatString
        {
            get
            {
                return (string)this.GetValue(AppointmentFormatStringId, DefaultAppointmentFormatString);
            }
            set
            {
                this.SetValue(AppointmentFormatStringId, value);
            }
        }
        #endregion AppointmentFormatString
        #region AppointmentTooltipFormatString
        /// <summary>
        /// Specifies a HTML Snippet format to define the look of the appointment tooltips.
        /// </summary>
        [DefaultValue(DefaultAppointmentTooltipFormatString)]
        [LocalizedDescription("LC_WebScheduleView_P_AppointmentTooltipFormatString")]
        [LocalizedCategory("LC_Behavior")]
        public string AppointmentTooltipFormatString
        {
            get
            {
                return (string)this.GetValue(AppointmentTooltipFormatStringId, DefaultAppointmentTooltipFormatString);
            }
            set
            {
                this.SetValue(AppointmentTooltipFormatStringId, value);
            }
        }
        #endregion AppointmentTooltipFormatString


        #region EnableInPlaceActivityEditing
        /// <summary>
        /// Determines whether or not activities may be edited in place directly by double-clicking on the activity label.
        /// In order for a user to edit an activity in place they need to be authorized for WriteAccess.
        /// </summary>
        [DefaultValue(DefaultEnableInPlaceActivityEditing)]
        [LocalizedDescription("LC_WebDayView_P_EnableInPlaceActivityEditing")]
        [LocalizedCategory("LC_Behavior")]
        [Browsable(false)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public bool EnableInPlaceActivityEditing
        {
            get
            {
                return (bool)this.GetValue(EnableInPlaceActivityEditingId, DefaultEnableInPlaceActivityEditing);
            }
            set
            {
                this.SetValue(EnableInPlaceActivityEditingId, value);
            }
        }
        #endregion EnableInPlaceActivityEditing
        #region EnableActivityResizing
        /// <summary>
        /// Determines whether or not activities may be resized by dragging  In order for a user to 
        /// resize an Activity are authorized for WriteActivity.
        /// </summary>
        [DefaultValue(DefaultEnableActivityResizing)]
        [LocalizedDescription("LC_WebDayView_P_EnableActivityResizing")]
        [LocalizedCategory("LC_Behavior")]
        public bool EnableActivityResizing
        {
            get
            {
                return (bool)this.GetValue(EnableActivityResizingId, DefaultEnableActivityResizing);
            }
            set
            {
                this.SetValue(EnableActivityResizingId, value);
            }
        }
        #endregion EnableActivityResizing
        #region EnableActivityMoving
        /// <summary>
        /// Determines whether or not activities may be resized or moved by dragging.  In order for a user to 
        /// resize an Activity are authorized for WriteActivity.
        /// </summary>
        [DefaultValue(DefaultEnableActivityMoving)]
        [LocalizedDescription("LC_WebDayView_P_EnableActivityMoving")]
        [LocalizedCategory("LC_Behavior")]
        public bool EnableActivityMoving
        {
            get
            {
                return (bool)this.GetValue(EnableActivityMovingId, DefaultEnableActivityMoving);
            }
            set
            {
                this.SetValue(EnableActivityMovingId, value);
            }
        }
        #endregion EnableActivityMoving
        #region TimeSlotLabelAreaVisible
        /// <summary>
        /// Determines whether or label area visible.
        /// </summary>
        [DefaultValue(DefaultTimeSlotLabelAreaVisible)]
        [LocalizedDescription("LC_WebDayView_P_TimeSlotLabelAreaVisible")]
        [LocalizedCategory("LC_Appearance")]
        public bool TimeSlotLabelAreaVisible
        {
            get
            {
                return (bool)this.GetValue(TimeSlotLabelAreaVisibleId, DefaultTimeSlotLabelAreaVisible);
            }
            set
            {
                this.SetValue(TimeSlotLabelAreaVisibleId, value);
            }
        }
        #endregion TimeSlotLabelAreaVisible

        #region EnableMultiResourceCaption
        /// <summary>
        /// Gets or sets whether the caption for multiple resources is displayed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [LocalizedDescription("LD_WebDayView_P_EnableMultiResourceCaption")]
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool EnableMultiResourceCaption
        {
            get
            {					
                // When unset, this property follows the schedule info's setting. It reads from the
                // info each time, so it tracks later changes until a value is set here.
                return (bool)this.GetValue("EMRCDV9.2", this.WebScheduleInfo.EnableMultiResourceCaption);
            }
            set
            {
                this.SetValue("EMRCDV9.2", value);
            }
        }
        #endregion EnableMultiResourceCaption

        #region MultiDayEventFromArrowCaption
        /// <summary>
        /// Gets or sets the caption associated with the 'from' arrow of the MultiDayAppointment. <see cref="WebDayView.EnableMultiResourceCaption"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [LocalizedDescription("LD_WebDayView_P_MultiDayEventFromArrowCaption")]
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string MultiDayEventFromArrowCaption
        {
            get
            {					
                // When unset, this returns an empty string rather than null.
                return (string)this.GetValue("MDEFACDV9.2", "");
            }
            set
            {
                this.SetValue("MDEFACDV9.2", value);
            }
        }
        #endregion MultiDayEventFromArrowCaption

        #region MultiDayEventToArrowCaption
        /// <summary>
        /// Gets or sets the caption associated with the 'to' arrow of the MultiDayAppointment. <see cref="WebDayView.EnableMultiResourceCaption"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [LocalizedDescription("LD_WebDayView_P_MultiDayEventToArrowCaption")]
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string MultiDayEventToArrowCaption
        {
            get
            {					
                // When unset, this returns an empty string rather than null.
                return (string)this.GetValue("MDETACDV9.2", "");
            }
            set
            {
                this.SetValue("MDETACDV9.2", value);
            }
        }
        #endregion MultiDayEventToArrowCaption
        #region CaptionHeaderStyle
		/// <summary>
		/// Style of the header that displays the name of the resource being shown.
		/// </summary>
		/// <remarks>
		/// <b>CaptionHeaderStyle</b> controls the look of the caption displays the name of the resource being shown in the schedule.
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_CaptionHeaderStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style CaptionHeaderStyle
        {
            get
            {
                // Created lazily on first read and stored as a sub-object. Later reads return the
                // same instance, so changes persist across reads.
                Style style = this.GetSubObject(CaptionHeaderStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(CaptionHeaderStyleId, style);
                    this.SetSubObject(CaptionHeaderStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the CaptionHeaderStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the CaptionHeaderStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCaptionHeaderStyle()
        {
            Style style = this.GetSubObject(CaptionHeaderStyleId) as Style;
            // A style that was never created is passed in as null. The result decides whether the
            // style is written to markup.
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the CaptionHeaderStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetCaptionHeaderStyle()
        {
            Style style = this.GetSubObject(CaptionHeaderStyleId) as Style;
            // A style that was never created has nothing to reset, so no style is created here.
            if (null == style)
                return;
            style.Reset();
            // The designer is notified after the reset so it reflects the cleared values.
            this.UpdateDesigner(CaptionHeaderStyleId);
        }
        #endregion CaptionHeaderStyle
        #region DayHeaderStyle


		/// <summary>
		/// Style of the header that displays the header for each day.
		/// </summary>
		/// <remarks>
		/// <b>DayHeaderStyle</b> controls the look of the column headers that displays each day.  You may customize the format of the column headers
		/// by setting the DayHeaderFormatString property.
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_DayHeaderStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style DayHeaderStyle
        {
            get
            {
                Style style = this.GetSubObject(DayHeaderStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(DayHeaderStyleId, style);
                    this.SetSubObject(DayHeaderStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the DayHeaderStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the DayHeaderStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeDayHeaderStyle()
        {
            Style style = this.GetSubObject(DayHeaderStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the DayHeaderStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetDayHeaderStyle()
        {
            Style style = this.GetSubObject(DayHeaderStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(DayHeaderStyleId);
        }
        #endregion DayHeaderStyle
        #region WorkingTimeSlotStyle
		/// <summary>
		/// Style for the rows that are considered to be within regular working hours (as specified by WorkingTimeStart and WorkingTimeEnd).
		/// </summary>
		/// <remarks>
		/// <b>WorkingTimeSlotStyle</b> controls the color of the time slot rows that are coincide with normal working hours (as specified by WorkingTimeStart and WorkingTimeEnd).
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_WorkingTimeSlotStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style WorkingTimeSlotStyle
        {
            get
            {
                Style style = this.GetSubObject(WorkingTimeSlotStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(WorkingTimeSlotStyleId, style);
                    this.SetSubObject(WorkingTimeSlotStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the WorkingTimeSlotStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the WorkingTimeSlotStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeWorkingTimeSlotStyle()
        {
            Style style = this.GetSubObject(WorkingTimeSlotStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the WorkingTimeSlotStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetWorkingTimeSlotStyle()
        {
            Style style = this.GetSubObject(WorkingTimeSlotStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(WorkingTimeSlotStyleId);
        }
        #endregion WorkingTimeSlotStyle
        #region NonWorkingTimeSlotStyle
        /// <summary>
		/// Style for the rows that are considered outside of regular working hours (as specified by WorkingTimeStart and WorkingTimeEnd).
		/// </summary>
		/// <remarks>
		/// <b>NonWorkingTimeSlotStyle</b> controls the color of the time slot rows that are outside of normal working hours (as specified by WorkingTimeStart and WorkingTimeEnd).
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_NonWorkingTimeSlotStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style NonWorkingTimeSlotStyle
        {
            get
            {
                Style style = this.GetSubObject(NonWorkingTimeSlotStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(NonWorkingTimeSlotStyleId, style);
                    this.SetSubObject(NonWorkingTimeSlotStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the NonWorkingTimeSlotStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the NonWorkingTimeSlotStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeNonWorkingTimeSlotStyle()
        {
            Style style = this.GetSubObject(NonWorkingTimeSlotStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the NonWorkingTimeSlotStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetNonWorkingTimeSlotStyle()
        {
            Style style = this.GetSubObject(NonWorkingTimeSlotStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(NonWorkingTimeSlotStyleId);
        }
        #endregion NonWorkingTimeSlotStyle
        #region TodayHeaderStyle

        /// <summary>
		/// Style for the header column header for the time slots on the current day.
		/// </summary>
		/// <remarks>
		/// <b>TodayHeaderStyle</b> controls the looks of the current day when showing a week that is not "Today".
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_TodayHeaderStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style TodayHeaderStyle
        {
            get
            {
                Style style = this.GetSubObject(TodayHeaderStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(TodayHeaderStyleId, style);
                    this.SetSubObject(TodayHeaderStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the TodayHeaderStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the TodayHeaderStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeTodayHeaderStyle()
        {
            Style style = this.GetSubObject(TodayHeaderStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the TodayHeaderStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTodayHeaderStyle()
        {
            Style style = this.GetSubObject(TodayHeaderStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(TodayHeaderStyleId);
        }
        #endregion TodayHeaderStyle
        #region TimeSlotLabelStyle
        /// <summary>
		/// Controls appearance of hour-level time indicators on the left of the WebDayView for each time slot.
		/// </summary>
		/// <remarks>
		/// <b>TimeSlotLabelStyle</b> controls the look of the hour-level time indicator in the left cell of the scheduled when scrolled vertically.
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_TimeSlotLabelStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style TimeSlotLabelStyle
        {
            get
            {
                Style style = this.GetSubObject(TimeSlotLabelStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(TimeSlotLabelStyleId, style);
                    this.SetSubObject(TimeSlotLabelStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the TimeSlotLabelStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the TimeSlotLabelStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeTimeSlotLabelStyle()
        {
            Style style = this.GetSubObject(TimeSlotLabelStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the TimeSlotLabelStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTimeSlotLabelStyle()
        {
            Style style = this.GetSubObject(TimeSlotLabelStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(TimeSlotLabelStyleId);
        }
        #endregion TimeSlotLabelStyle
        #region TimeSlotLabelMinutesStyle
        /// <summary>
		/// Controls appearance of minute-level time indicators on the left of the WebDayView for each time slot.
		/// </summary>
		/// <remarks>
		/// <b>TimeSlotLabelMinutesStyle</b> controls the look of the minute-level time indicator in the left cell of the scheduled when scrolled vertically.
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_TimeSlotLabelMinutesStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style TimeSlotLabelMinutesStyle
        {
            get
            {
                Style style = this.GetSubObject(TimeSlotLabelMinutesStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(TimeSlotLabelMinutesStyleId, style);
                    this.SetSubObject(TimeSlotLabelMinutesStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the TimeSlotLabelMinutesStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the TimeSlotLabelMinutesStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeTimeSlotLabelMinutesStyle()
        {
            Style style = this.GetSubObject(TimeSlotLabelMinutesStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the TimeSlotLabelMinutesStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetTimeSlotLabelMinutesStyle()
        {
            Style style = this.GetSubObject(TimeSlotLabelMinutesStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(TimeSlotLabelMinutesStyleId);
        }
        #endregion TimeSlotLabelMinutesStyle
        #region AllDayEventAreaStyle

        /// <summary>
        /// Style for the Appointment area of WebDayView.
        /// </summary>
        [LocalizedDescription("LC_WebDayView_P_AllDayEventAreaStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style AllDayEventAreaStyle
        {
            get
            {
                Style style = this.GetSubObject(AllDayEventAreaStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(AllDayEventAreaStyleId, style);
                    this.SetSubObject(AllDayEventAreaStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the AllDayEventAreaStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the AllDayEventAreaStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAllDayEventAreaStyle()
        {
            Style style = this.GetSubObject(AllDayEventAreaStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the AllDayEventAreaStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAllDayEventAreaStyle()
        {
            Style style = this.GetSubObject(AllDayEventAreaStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(AllDayEventAreaStyleId);
        }
        #endregion AllDayEventAreaStyle
        #region AllDayEventAreaSelectedStyle

        /// <summary>
        /// Style for the Appointment area of WebDayView when an Appointment is selected.
        /// </summary>
        [LocalizedDescription("LC_WebDayView_P_AllDayEventAreaSelectedStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style AllDayEventAreaSelectedStyle
        {
            get
            {
                Style style = this.GetSubObject(AllDayEventAreaSelectedStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(AllDayEventAreaSelectedStyleId, style);
                    this.SetSubObject(AllDayEventAreaSelectedStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the AllDayEventAreaSelectedStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the AllDayEventAreaSelectedStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAllDayEventAreaSelectedStyle()
        {
            Style style = this.GetSubObject(AllDayEventAreaSelectedStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the AllDayEventAreaSelectedStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAllDayEventAreaSelectedStyle()
        {
            Style style = this.GetSubObject(AllDayEventAreaSelectedStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(AllDayEventAreaSelectedStyleId);
        }
        #endregion AllDayEventAreaSelectedStyle
        #region AllDayEventStyle
        /// <summary>
        /// Style for the label of Appointment.
        /// </summary>
        [LocalizedDescription("LC_WebDayView_P_AllDayEventStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style AllDayEventStyle
        {
            get
            {
                Style style = this.GetSubObject(AllDayEventStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(AllDayEventStyleId, style);
                    this.SetSubObject(AllDayEventStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the AllDayEventStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the AllDayEventStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAllDayEventStyle()
        {
            Style style = this.GetSubObject(AllDayEventStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the AllDayEventStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAllDayEventStyle()
        {
            Style style = this.GetSubObject(AllDayEventStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(AllDayEventStyleId);
        }
        #endregion AllDayEventStyle
        #region AllDayEventSelectedStyle
        /// <summary>
        /// Style for the label of the Appointment when the Appointment is selected.
        /// </summary>
        [LocalizedDescription("LC_WebDayView_P_AllDayEventSelectedStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style AllDayEventSelectedStyle
        {
            get
            {
                Style style = this.GetSubObject(AllDayEventSelectedStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(AllDayEventSelectedStyleId, style);
                    this.SetSubObject(AllDayEventSelectedStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the AllDayEventSelectedStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the AllDayEventSelectedStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAllDayEventSelectedStyle()
        {
            Style style = this.GetSubObject(AllDayEventSelectedStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the AllDayEventSelectedStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAllDayEventSelectedStyle()
        {
            Style style = this.GetSubObject(AllDayEventSelectedStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(AllDayEventSelectedStyleId);
        }
        #endregion AllDayEventSelectedStyle

        #region ActivityEdgeStyle

        /// <summary>
		/// Controls the appearance of the top and bottom "edge" for the Appointment label area.
		/// </summary>
		/// <remarks>
		/// <b>ActivityEdgeStyle</b> controls the look of the top and bottom edges of all Appointments.  The color of the edges indicates
		/// the type of busyness an Appointment represents: Busy, Free, OutOfOffice, and Tentative.
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style ActivityEdgeStyle
        {
            get
            {
                Style style = this.GetSubObject(ActivityEdgeStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(ActivityEdgeStyleId, style);
                    this.SetSubObject(ActivityEdgeStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the ActivityEdgeStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the ActivityEdgeStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeActivityEdgeStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the ActivityEdgeStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetActivityEdgeStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(ActivityEdgeStyleId);
        }
        #endregion ActivityEdgeStyle

        #region ActivityEdgeLeftStyle
        /// <summary>
		/// Controls the look of the left "edge" of the Appointment label cell.
		/// </summary>
		/// <remarks>
		/// <b>ActivityEdgeLeftStyle</b> controls the look of the left edge of all Appointments. It only changes the looks when an Appointment overlaps another
		/// Appointment and presents a small portion of itself.
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeLeftStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style ActivityEdgeLeftStyle
        {
            get
            {
                Style style = this.GetSubObject(ActivityEdgeLeftStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(ActivityEdgeLeftStyleId, style);
                    this.SetSubObject(ActivityEdgeLeftStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the ActivityEdgeLeftStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the ActivityEdgeLeftStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeActivityEdgeLeftStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeLeftStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the ActivityEdgeLeftStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetActivityEdgeLeftStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeLeftStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(ActivityEdgeLeftStyleId);
        }
        #endregion ActivityEdgeLeftStyle

        #region ActivityHoverStyle
        /// <summary>
		/// Controls the appearance of the Appointment label area when the mouse passes over the Appointment.
		/// </summary>
		/// <remarks>
		/// <b>ActivityHoverStyle</b> controls the look of a highlighted Appointments (when a mouse is over it).
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_ActivityHoverStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style ActivityHoverStyle
        {
            get
            {
                Style style = this.GetSubObject(ActivityHoverStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(ActivityHoverStyleId, style);
                    this.SetSubObject(ActivityHoverStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the ActivityHoverStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the ActivityHoverStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeActivityHoverStyle()
        {
            Style style = this.GetSubObject(ActivityHoverStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the ActivityHoverStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetActivityHoverStyle()
        {
            Style style = this.GetSubObject(ActivityHoverStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(ActivityHoverStyleId);
        }
        #endregion ActivityHoverStyle
        #region ActivityEdgeBusyStyle
        /// <summary>
		/// Controls the appearance of the top and bottom "edge" for Appointment label area when Appointment displays that user is "busy".
		/// </summary>
		/// <remarks>
		/// <b>ActivityEdgeBusyStyle</b> controls the look of the top and bottom edges of all busy Appointments.
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeBusyStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style ActivityEdgeBusyStyle
        {
            get
            {
                Style style = this.GetSubObject(ActivityEdgeBusyStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(ActivityEdgeBusyStyleId, style);
                    this.SetSubObject(ActivityEdgeBusyStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the ActivityEdgeBusyStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the ActivityEdgeBusyStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeActivityEdgeBusyStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeBusyStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the ActivityEdgeBusyStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetActivityEdgeBusyStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeBusyStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(ActivityEdgeBusyStyleId);
        }
        #endregion ActivityEdgeBusyStyle
        #region ActivityEdgeTentativeStyle
		/// <summary>
		/// Controls the appearance of the top and bottom "edge" for Appointment label area when Appointment displays that user is "Tentative".
		/// </summary>
		/// <remarks>
		/// <b>ActivityEdgeTentativeStyle</b> controls the look of the top and bottom edges of all tentative Appointments.
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeTentativeStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style ActivityEdgeTentativeStyle
        {
            get
            {
                Style style = this.GetSubObject(ActivityEdgeTentativeStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(ActivityEdgeTentativeStyleId, style);
                    this.SetSubObject(ActivityEdgeTentativeStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the ActivityEdgeTentativeStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the ActivityEdgeTentativeStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeActivityEdgeTentativeStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeTentativeStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the ActivityEdgeTentativeStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetActivityEdgeTentativeStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeTentativeStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(ActivityEdgeTentativeStyleId);
        }
        #endregion ActivityEdgeTentativeStyle

        #region ActivityEdgeOutofOfficeStyle
        /// <summary>
		/// Controls the appearance of the top and bottom "edge" for Appointment label area when Appointment displays that user is "OutOfOffice".
		/// </summary>
		/// <remarks>
		/// <b>ActivityEdgeOutofOfficeStyle</b> controls the look of the top and bottom edges of Appointments that represent that a user is "OutOfOffice".
	    /// </remarks>
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeOutofOfficeStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style ActivityEdgeOutofOfficeStyle
        {
            get
            {
                Style style = this.GetSubObject(ActivityEdgeOutofOfficeStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(ActivityEdgeOutofOfficeStyleId, style);
                    this.SetSubObject(ActivityEdgeOutofOfficeStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the ActivityEdgeOutofOfficeStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the ActivityEdgeOutofOfficeStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeActivityEdgeOutofOfficeStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeOutofOfficeStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the ActivityEdgeOutofOfficeStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetActivityEdgeOutofOfficeStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeOutofOfficeStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(ActivityEdgeOutofOfficeStyleId);
        }
        #endregion ActivityEdgeOutofOfficeStyle
        #region ActivityEdgeFreeStyle
		/// <summary>
		/// Controls the appearance of the top and bottom "edge" for Appointment label area when Appointment displays that user is "Free".
		/// </summary>
		/// <remarks>
		/// <b>ActivityEdgeFreeStyle</b> controls the look of the top and bottom edges of Appointments that represent that a user is "Free".
		/// </remarks>
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeFreeStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style ActivityEdgeFreeStyle
        {
            get
            {
                Style style = this.GetSubObject(ActivityEdgeFreeStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(ActivityEdgeFreeStyleId, style);
                    this.SetSubObject(ActivityEdgeFreeStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the ActivityEdgeFreeStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the ActivityEdgeFreeStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeActivityEdgeFreeStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeFreeStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the ActivityEdgeFreeStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetActivityEdgeFreeStyle()
        {
            Style style = this.GetSubObject(ActivityEdgeFreeStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner(ActivityEdgeFreeStyleId);
        }
        #endregion ActivityEdgeFreeStyle
        #region MultiDayEventArrowLeftStyle

        /// <summary>
        /// Style of the long left arrow directional element used to indicate a MultiDayEvent in the WebDayView.
        /// </summary>
        [LocalizedDescription("LC_WebDayView_P_MultiDayEventArrowLeftStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style MultiDayEventArrowLeftStyle
        {
            get
            {
                Style style = this.GetSubObject(MultiDayEventArrowLeftStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(MultiDayEventArrowLeftStyleId, style);
                    this.SetSubObject(MultiDayEventArrowLeftStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the MultiDayEventArrowLeftStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the MultiDayEventArrowLeftStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeMultiDayEventArrowLeftStyle()
        {
            Style style = this.GetSubObject(MultiDayEventArrowLeftStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the MultiDayEventArrowLeftStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetMultiDayEventArrowLeftStyle()
        {
            Style style = this.GetSubObject(MultiDayEventArrowLeftStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner("MultiDayEventArrowLeftStyle");
        }
        #endregion MultiDayEventArrowLeftStyle
        #region MultiDayEventArrowRightStyle
        /// <summary>
        /// Style of the long right arrow directional element used to indicate a MultiDayEvent in the WebDayView.
        /// </summary>
        [LocalizedDescription("LC_WebDayView_P_MultiDayEventArrowRightStyle")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Style MultiDayEventArrowRightStyle
        {
            get
            {
                Style style = this.GetSubObject(MultiDayEventArrowRightStyleId) as Style;

                if (null == style)
                {
                    style = new Style();
                    base.InitializeStyle(MultiDayEventArrowRightStyleId, style);
                    this.SetSubObject(MultiDayEventArrowRightStyleId, style);
                }

                return style;
            }
        }
        /// <summary>
        /// Determines whether the MultiDayEventArrowRightStyle Property needs to be persisted.
        /// </summary>            
        /// <exclude />
        /// <returns>Boolean value indicating whether or not to persist the MultiDayEventArrowRightStyle property.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeMultiDayEventArrowRightStyle()
        {
            Style style = this.GetSubObject(MultiDayEventArrowRightStyleId) as Style;
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }
        /// <summary>
        /// Resets the MultiDayEventArrowRightStyle Property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetMultiDayEventArrowRightStyle()
        {
            Style style = this.GetSubObject(MultiDayEventArrowRightStyleId) as Style;
            if (null == style)
                return;
            style.Reset();
            this.UpdateDesigner("MultiDayEventArrowRightStyle");
        }
        #endregion MultiDayEventArrowRightStyle
        #region ClientEvents
        /// <summary>
        /// Collection of Client event handlers
        /// </summary>
        [LocalizedDescription("LC_WebDayView_P_ClientEvents")]
        [LocalizedCategory("LC_Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WebDayViewClientEvents ClientEvents
        {
            get
            {
                // Created on first read with the current tracking state, then cached under the
                // same key that CreateSubObject recognizes.
                WebDayViewClientEvents clientEvents = this.GetSubObject("ClientEvents") as WebDayViewClientEvents;
                
                if ( clientEvents == null )
                {
                    clientEvents = new WebDayViewClientEvents( this, this.IsTrackingViewState );
                    this.SetSubObject( "ClientEvents", clientEvents );
                }
                                
                return clientEvents;

            }
        }
        #endregion ClientEvents
			
        /// <summary>
        /// Gets the controlPrefix property
        /// </summary>
        /// <value>The control ID prefix</value>
        protected override string ControlPrefix
        {
            get
            {
                // The control prefix is the same as the style prefix, "igdv_".
                return StylePrefix;
            }
        }	
        /// <summary>
        /// Sets the frame interval from two weeks before the active day to the end of the visible days.
        /// </summary>
        /// <param name="frameInterval">The frame interval to update.</param>
        ///
        /// <returns>Returns true if frame interval is updated, false if not</returns>
        protected override bool SetFrameInterval(FrameInterval frameInterval)
        {
            // The frame begins 14 days before the active day and ends VisibleDays days after it.
            // For example, with the active day on the 20th and 3 visible days, the frame runs from
            // the 6th to the 23rd.
            frameInterval.StartDateUTC = this.WebScheduleInfo.ActiveDayUtc.AddDays(-14);
            frameInterval.EndDateUTC = this.WebScheduleInfo.ActiveDayUtc.AddDays(this.VisibleDays);
            // This always reports that the frame was updated.
            return true;
        }


        /// <summary>
        /// WebDayView does not support this property
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }



        #region Css resources
        /// <summary>Gets the full name of the embedded css resource.</summary>
        /// <param name="cssStyleSheetName">The name of the css to get the resource for.</param>
        /// <returns>The full name of the embedded css resource.</returns>
        protected override string GetResourceCss(string cssStyleSheetName)
        {
            // Only an empty name or the one built-in sheet maps to an embedded resource. Any other
            // name returns null.
            if (cssStyleSheetName.Length == 0 || cssStyleSheetName.Equals("Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webdayview.css"))
                return "Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webdayview.css";
            // invalid csss are ignored
            return null;
        }
        #endregion Css resources
        /// <summary>
        /// Return the type of control this instance is representing.
        /// </summary>
        /// <returns>The type of this control.</returns>
        public override Type GetControlType()
        {
            // This returns the concrete type, so shared code can tell this view apart from the
            // other schedule views.
            return typeof(WebDayView);//Set the specific ControlType
        }
        #region ISmartCallbackRender methods

        /// <summary>
        /// Does the rendering for the callback
        /// </summary>
        /// <param name="context">IDN Collection of values specific this render method</param>
        public StringWriter Render(Hashtable context)
        {
            // Callback entry point for the client script. The request type is checked before the
            // operation, so a "styles" request always returns the styles array, whatever operation
            // it names.
            string operation = (string)context["operation"];
            StringWriter strOut = new StringWriter();
            string requestType = (string)context["requestType"];
            if (requestType == "styles")
            {
                return Infragistics.WebUI.Shared.SmartCallback.GetStylesArray(this, WebAgent);
            }

            // Only these four operations produce output. Any other operation returns an empty
            // writer, so the client receives an empty response rather than an error.
            switch(operation)
            {
                case "Navigate":
                case "ActiveDaySync":
                case "ActivityUpdate":
                case "SetActiveResource":
                    if (requestType == "html")
                    {
                        HtmlTextWriter writer = new HtmlTextWriter(strOut);
                        // The renderer must exist before the fixed image names and styles are
                        // prepared, because both are applied to it just below.
                        EnsureRenderer();

                        // Image names and styles are set up here because a callback skips the
                        // normal PreRender path (see OnPreRender), so nothing else prepares them.
                        SetupFixedImageNames();
                        (renderer as WebDayViewRenderer).initStyles(WebAgent);
                        renderer.RenderContents(writer);

                        // The output is buffered and a fresh writer is started, so only the
                        // trimmed markup is written back.
                        string temp = strOut.ToString();
                        strOut = new StringWriter();

                        //We detect if DIV or TABLE is first, we will remove the container tag (the first one and the last one)
                        int indDiv = temp.ToLower().IndexOf("div");
                        int indTable = temp.ToLower().IndexOf("table");
                        // When "div" occurs before "table" in the markup, the outer container tag
                        // is removed so the client can place the inner markup into its existing
                        // container. For example, "<div id=x><table>..</table></div>" becomes
                        // "<table>..</table>": everything up to the first ">" and everything from
                        // the last "<" is cut off.
                        if ( indDiv < indTable )
                        {
                            // The search runs on the original-case string. This matches the
                            // lowered search because lowering the case does not move any "<" or
                            // ">" character.
                            int inicio = temp.IndexOf(">");
                            temp = temp.Remove(0, inicio + 1);
                            int final = temp.LastIndexOf("<");
                            temp = temp.Remove(final, temp.Length - final );

                        }
                        strOut.Write(temp);

                    }
                    else if ( requestType == "json")
                    {
                        // A JSON request returns only the control properties and does not render
                        // HTML. It uses the renderer created by an earlier EnsureRenderer call.
                        strOut.Write((renderer as WebDayViewRenderer).GetControlProps());
                    }
                    break;
                default:
                    break;
            }
            return strOut;
        }
        #endregion ISmartCallbackRender methods

        #region Constants

        /// <summary>
        /// With empty defaults, the getters fall back to the embedded resources.
        /// </summary>
        private const string DefaultJavaScriptFileName = "";
        private const string DefaultStyleSheetFileName = "";

        private const string TimeSlotIntervalId = "TimeSlotInterval";
        private const string DayHeaderFormatStringId = "DayHeaderFormatString";
        private const string CaptionHeaderTextId = "CaptionHeaderText";
        private const string VisibleDaysId = "VisibleDays";
        private const string ActivityWidthMinimumId = "ActivityWidthMinimum";
        private const string ActivityHeightMinimumId = "ActivityHeightMinimum";
        private const string TimeSlotLabelTypeId = "TimeSlotLabelType";
        private const string EnableInPlaceActivityEditingId = "EnableInPlaceActivityEditing";
        private const string EnableActivityResizingId = "EnableActivityResizing";
        private const string EnableActivityMovingId = "EnableActivityMoving";
        private const string TimeSlotLabelAreaVisibleId = "TimeSlotLabelAreaVisible";
        private const string ScrollPositionId = "ScrollPosition";
        private const string TimeDisplayFormatId = "TimeDisplayFormat";

        /// <summary>
        /// These keys differ from the property names, and the values stored in state are looked up
        /// under them. The getters use the literals directly, so both must stay in sync.
        /// </summary>
        private const string EnableMultiResourceCaptionId = "EMRCDV9.2";
        private const string MultiDayEventFromArrowCaptionId = "MDEFACDV9.2";
        private const string MultiDayEventToArrowCaptionId = "MDETACDV9.2";

        private const TimeSlotInterval DefaultTimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
        private const string DefaultDayHeaderFormatString = "";
        private const string DefaultCaptionHeaderText = "";
        private const int DefaultVisibleDays = 1;
        private const int DefaultActivityHeightMinimum = 0;
        private const int DefaultActivityWidthMinimum = 15;
        private const TimeSlotLabelType DefaultTimeSlotLabelType = TimeSlotLabelType.Default;
        private const bool DefaultCaptionHeaderVisible = true;
        private const bool DefaultEnableAutoActivityDialog = true;
        private const bool DefaultEnableInPlaceActivityEditing = false;
        private const bool DefaultEnableActivityResizing = true;
        private const bool DefaultEnableActivityMoving = true;
        private const bool DefaultTimeSlotLabelAreaVisible = true;

        internal const int DefaultHeightForPercentInNotIE = 300;
        internal const int DefaultWidthPerDay = 360;
        /// <summary>
        /// This is the upper bound applied by the VisibleDays setter.
        /// </summary>
        internal const int MaximumNumberOfDays = 14;

        private const string StylePrefix = "igdv_";

        private const TimeDisplayFormat DefaultTimeDisplayFormat = TimeDisplayFormat.Default;
        private const string DefaultAppointmentFormatString = "<REMINDER_IMAGE>&nbsp;<RECURRENCE_IMAGE>&nbsp;<VARIANCE_IMAGE>&nbsp;<SUBJECT> (<LOCATION>)";

        //Client Part Ids
        internal const string ClientAttrDayID = "day";
        /// <summary>
        /// These short ids name the client-side parts. They must match the client script, which
        /// locates elements by these names.
        /// </summary>
        internal const string ClientAttrID = "uie";
        
        internal const string ClientMain = "MAIN";
        /// <summary>
        /// This part is used when the all-day section has no appointments.
        /// </summary>
        internal const string ClientMainFullHeight = "FULL";    // Needed when the allday section has no apts        
        internal const string ClientTopPart0 = "MRC";    //Multi ResourceCaption
        internal const string ClientTopPart1 = "TOP1";   //ResourceCaption and DayHeader
        internal const string ClientTopPart2 = "TOP2";   //DayHeader
        internal const string ClientBottomPart = "BOTT";

        internal const string ClientScrollDIV = "SCRL";
        internal const string ClientBottomPartScrollDIV = "SCRL1";
        internal const string ClientRowsTABLE = "ROWS";

        internal const string ClientCaptionTD = "CAPT";

        internal const string ClientAllDayEventApp = "_ADE";
        internal const string ClientAllDayEventArea = "_ADA";
        
        internal const string ClientSlot = "SLOT";
        internal const string ClientSlotLabel = "LABL";

        internal const string ClientButton1 = "BUT1";
        internal const string ClientButton2 = "BUT2";
        
        internal const string ClientFixWidthForScrollbar0 = "FIX0";
        internal const string ClientFixWidthForScrollbar1 = "FIX1";

        

        internal const string ClientAppAttrKey = "key";
        internal const string ClientAppTABLE = "ATBL";
        internal const string ClientAppTD = "A_TD";
        internal const string ClientAppDIV = "ADIV";
        internal const string ClientAppTextTD = "ATXT";
        internal const string ClientAppImageRemindIMG = "AIMA";
        internal const string ClientAppImageCancelIMG = "AIMC";
        internal const string ClientAppImageRecurIMG = "AIMR";
        internal const string ClientAppImageVarianceIMG = "AIMV";
        internal const string ClientAppLeftTD = "ALEF";
        internal const string ClientAppTopTD = "ATOP";
        internal const string ClientAppBottomTD = "ABOT";

        //Ids Of Styles
        private const string CaptionHeaderStyleId = "CaptionHeaderStyle";
        private const string DayHeaderStyleId = "DayHeaderStyle";
        private const string WorkingTimeSlotStyleId = "WorkingTimeSlotStyle";
        private const string NonWorkingTimeSlotStyleId = "NonWorkingTimeSlotStyle";
        private const string TodayHeaderStyleId = "TodayHeaderStyle";
        private const string TimeSlotLabelStyleId = "TimeSlotLabelStyle";
        private const string TimeSlotLabelMinutesStyleId = "TimeSlotLabelMinutesStyle";
        private const string AllDayEventAreaStyleId = "AllDayEventAreaStyle";
        private const string AllDayEventAreaSelectedStyleId = "AllDayEventAreaSelectedStyle";
        private const string AllDayEventStyleId = "AllDayEventStyle";
        private const string AllDayEventSelectedStyleId = "AllDayEventSelectedStyle";
        private const string ActivityEdgeStyleId = "ActivityEdgeStyle";
        private const string ActivityEdgeLeftStyleId = "ActivityEdgeLeftStyle";
        private const string ActivityHoverStyleId = "ActivityHoverStyle";
        private const string ActivityEdgeBusyStyleId = "ActivityEdgeBusyStyle";
        private const string ActivityEdgeTentativeStyleId = "ActivityEdgeTentativeStyle";
        private const string ActivityEdgeOutofOfficeStyleId = "ActivityEdgeOutofOfficeStyle";
        private const string ActivityEdgeFreeStyleId = "ActivityEdgeFreeStyle";
        /// <summary>
        /// The two arrow ids omit the "Style" suffix that the other ids carry. Saved state uses
        /// these exact strings.
        /// </summary>
        private const string MultiDayEventArrowLeftStyleId = "MultiDayEventArrowLeft";
        private const string MultiDayEventArrowRightStyleId = "MultiDayEventArrowRight";
        #endregion // Constants
    }
}
