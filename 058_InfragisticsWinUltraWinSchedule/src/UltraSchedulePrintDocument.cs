using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinSchedule.Printing;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	[ToolboxBitmap(typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraSchedulePrintDocument.png")]
	[DefaultProperty("PrintStyle")]
	[Designer("Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocumentDesigner, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral")]
	[LocalizedDescription("LD_UltraSchedulePrintDocument")]	
	public class UltraSchedulePrintDocument :
		UltraPrintDocument,
		IUltraLicensedComponent,
		IUltraSchedulePrintDocument
	{
		#region Member Variables

		/// <summary>
		/// DefaultableBoolean.Default here defers the decision to CompressWeekendsResolved, which
		/// looks at visible days and the template month view.
		/// </summary>
		private DefaultableBoolean				compressWeekends			= DefaultableBoolean.Default;
		private IUIElementCreationFilter		creationFilter				= null;
		private IUIElementDrawFilter			drawFilter					= null;
		private const SchedulePrintRange		PrintRangeDefault			= SchedulePrintRange.Selection;
		/// <summary>
		/// DateTime.MinValue marks an unset date. The StartDate getter falls back to endDate in
		/// that case, and GetObjectData skips both fields.
		/// </summary>
		private DateTime						startDate					= DateTime.MinValue;
		private DateTime						endDate						= DateTime.MinValue;
		private const bool						ExcludeNonWorkingDaysDefault = false;
		private const bool						IncludeBlankNotesAreaDefault = false;
		private const bool						IncludeLinedNotesAreaDefault = false;
		private const bool						IncludeCalendarInfoNotesAreaDefault = false;
		private const bool						IncludeDateHeaderAreaDefault= true;
		/// <summary>
		/// MaximumPagesPer* setters accept only values from MaximumPagesMinValue to
		/// MaximumPagesMaxValue, that is 1 or 2. Values loaded through DeserializeProperty are not
		/// checked against this range.
		/// </summary>
		private const int						MaximumPagesMinValue		= 1;
		private const int						MaximumPagesMaxValue		= 2;
		private const int						PagesPerDateDefault			= 1;
		private AppearanceHolder				dateHeaderAreaAppearanceHolder;
		private AppearanceHolder				dateHeaderDayAppearanceHolder;
		private AppearanceHolder				memoFieldLabelAppearanceHolder;
		private AppearanceHolder				memoFieldValueAppearanceHolder;
		private AppearanceHolder				memoTitleAppearanceHolder;
		private AppearanceHolder				notesAreaAppearanceHolder;
		private AppearanceHolder				notesAreaHeaderAppearanceHolder;
		private AppearanceHolder				calendarDetailsHeaderAppearanceHolder;
		private AppearanceHolder				calendarDetailsDescriptionAppearanceHolder;
		private const MonthlyLayoutStyle		MonthlyLayoutStyleDefault	= MonthlyLayoutStyle.FiveWeeksPerPage;
		private const SchedulePrintStyle		PrintStyleDefault			= SchedulePrintStyle.Daily;
		private UltraDayView					templateDayView;
		private UltraMonthViewMulti				templateMonthViewMulti;
		private UltraWeekView					templateWeekView;
		private UltraMonthViewSingle			templateMonthViewSingle;
		private UltraMonthViewMulti				templateDateHeaderMonthViewMulti;
		private const TriFoldSectionStyle		TriFolderStyleCenterDefault	= TriFoldSectionStyle.BlankNotesArea;
		private const TriFoldSectionStyle		TriFolderStyleLeftDefault	= TriFoldSectionStyle.Daily;
		private const TriFoldSectionStyle		TriFolderStyleRightDefault	= TriFoldSectionStyle.Weekly;
		private const WeeklyLayoutStyle			WeeklyLayoutStyleDefault	= WeeklyLayoutStyle.WeekView;
		private const CalendarDetailsBreakMode	CalendarDetailsBreakModeDefault	= CalendarDetailsBreakMode.None	;
		private const MemoBreakMode				MemoBreakModeDefault		= UltraWinSchedule.MemoBreakMode.NoExtraBreaks;
		private const TriFoldLayoutStyle		TriFoldLayoutStyleDefault	= UltraWinSchedule.TriFoldLayoutStyle.PagePerDate;
		/// <summary>
		/// These spacing constants are internal layout gaps that other print classes read; the
		/// units are whatever those classes draw in.
		/// </summary>
		internal const int						InterSectionSpacing			= 2;
		internal const int						InterCalendarDetailItemSpacing	= 3;
		internal const int						IntraCalendarDetailSpacingX	= 2;
		internal const int						IntraCalendarDetailSpacingY	= 2;
		internal const int						PostCalendarDetailDateHeaderSpacing	= 3;
		internal const int						IntraMemoLabelSpacingX		= 5;
		internal const int						IntraMemoLabelSpacingY		= 2;
		internal const int						MemoSectionSpacing			= 15;
		internal const int						MemoTitleLineHeight			= 4;
		internal const int						MemoInterItemSpacingY		= 15;
		/// <summary>
		/// A zero TimeSpan for both StartTime and EndTime means neither was set.
		/// CalculateStartEndTimeHelper then derives the range from the working hours.
		/// </summary>
		private static readonly TimeSpan		TimeDefault					= new TimeSpan(0);
		private System.TimeSpan startTime = UltraSchedulePrintDocument.TimeDefault;
		private System.TimeSpan endTime = UltraSchedulePrintDocument.TimeDefault;
		/// <summary>
		/// The resolved start and end times are capped at 23:59, because the day view time slot
		/// pane cannot show the full 24 hours.
		/// </summary>
		private static readonly TimeSpan		MaxDayViewTimeSlotTime		= new TimeSpan(23, 59, 0);
		/// <summary>
		/// StartTime and EndTime accept 0:00 through 24:00 inclusive. ValidateTime throws outside
		/// this range.
		/// </summary>
		private static readonly TimeSpan		MaxTimeAllowed				= new TimeSpan(24, 0, 0);
		private static readonly TimeSpan		MinTimeAllowed				= new TimeSpan(0, 0, 0);
		/// <summary>
		/// These fallbacks are used only when no visible working day exists to take working hours
		/// from.
		/// </summary>
		private static readonly TimeSpan		OutlookStartTimeDefault		= new TimeSpan(7, 0, 0);
		private static readonly TimeSpan		OutlookEndTimeDefault		= new TimeSpan(19, 0, 0);

		private static readonly object EVENT_INITIALIZEDAYVIEW = new object();
		private static readonly object EVENT_INITIALIZEWEEKVIEW = new object();
		private static readonly object EVENT_INITIALIZEMONTHVIEWSINGLE = new object();
		private static readonly object EVENT_INITIALIZEMONTHVIEWMULTI = new object();
		private static readonly object EVENT_INITIALIZEDATEHEADERMONTHVIEWMULTI = new object();
		private static readonly object EVENT_INITIALIZETIMELINEVIEW = new object();

		private System.ComponentModel.IContainer componentContainer = null;
		private Infragistics.Shared.UltraLicense license = null;
		private UltraCalendarInfo calendarInfo = null;
		private UltraCalendarLook calendarLook = null;
		private Infragistics.Win.UltraWinSchedule.Printing.PrintManager printManager;
		private SchedulePrintRange printRange = SchedulePrintRange.Selection;
		private Infragistics.Win.UltraWinSchedule.Printing.DateHeaderFormatManager dateHeaderFormatManager;
		private bool excludeNonWorkingDays = false;
		private bool includeBlankNotesArea = false;
		private bool includeLinedNotesArea = false;
		private bool includeCalendarInfoNotesArea = false;
		private bool includeDateHeaderArea = true;
		private int maximumPagesPerDay = 1;
		private int maximumPagesPerWeek = 1;
		private int maximumPagesPerMonth = 1;
		private MonthlyLayoutStyle monthlyLayoutStyle = UltraWinSchedule.MonthlyLayoutStyle.FiveWeeksPerPage;
		private SchedulePrintStyle printStyle = SchedulePrintStyle.Daily;
		private TriFoldSectionStyle triFolderStyleCenter = TriFoldSectionStyle.BlankNotesArea;
		private TriFoldSectionStyle triFolderStyleLeft = TriFoldSectionStyle.Daily;
		private TriFoldSectionStyle triFolderStyleRight = TriFoldSectionStyle.Weekly;
		private WeeklyLayoutStyle weeklyLayoutStyle = UltraWinSchedule.WeeklyLayoutStyle.WeekView;
		private DateHeaderCaptionStyle dateHeaderCaptionStyle = UltraWinSchedule.DateHeaderCaptionStyle.Default;
		private Infragistics.Win.UltraWinSchedule.CalendarDetailsBreakMode calendarDetailsBreakMode = UltraWinSchedule.CalendarDetailsBreakMode.None;
		private MemoBreakMode memoBreakMode = UltraWinSchedule.MemoBreakMode.NoExtraBreaks;
		private TriFoldLayoutStyle triFoldLayoutStyle = UltraWinSchedule.TriFoldLayoutStyle.PagePerDate;

		/// <summary>
		/// This flag is set in OnBeginPrint and cleared in OnEndPrint and OnPrintEnded. While it is
		/// true, VerifyNotInPrint makes most setters throw and Reset throws.
		/// </summary>
		private bool isPrintInProgress = false;
		
		#region Class Constants
		/// <summary>
		/// Offers StartTime and EndTime as a drop-down of culture-formatted half-hour times. An
		/// edited string is parsed with the same short time pattern.
		/// </summary>
		internal class StartEndTimeTypeConverter : TimeSpanConverter
		{
			public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
			{
				return true;
			}

			public override StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
			{
				ArrayList converterList = new ArrayList();
				
				TimeSpan tempStartTime = new TimeSpan(0);
				// 864000000000 ticks is 24 hours (10,000,000 ticks per second times 86,400
				// seconds), so by default the list runs from 0:00 through 24:00.
				TimeSpan tempEndTime = new TimeSpan(864000000000);
				
				// Without a document instance, such as a null context, the full 0:00 to 24:00 list
				// at half-hour steps is offered.
				UltraSchedulePrintDocument document = (context == null) ? null : context.Instance as UltraSchedulePrintDocument;
				if (document != null)
				{
					PropertyDescriptor startTimeDescriptor = TypeDescriptor.GetProperties(document)["StartTime"];
					PropertyDescriptor endTimeDescriptor = TypeDescriptor.GetProperties(document)["EndTime"];
				
					// When editing StartTime, the list stops at the current EndTime, but only if
					// EndTime holds a non-default value.
					if (startTimeDescriptor.Equals(context.PropertyDescriptor))
					{
						// Determine Start Time
						if (endTimeDescriptor.ShouldSerializeValue(document))
							tempEndTime = document.EndTime;
						// The start list never goes past 23:30, so at least one later half-hour is
						// left for the end time.
						if (tempEndTime > new TimeSpan(23, 30, 0))
							tempEndTime = new TimeSpan(23, 30, 0);
					}
					else if (endTimeDescriptor.Equals(context.PropertyDescriptor))
					{
						// When editing EndTime, the list begins at the current StartTime, but only
						// if StartTime holds a non-default value.
						if (startTimeDescriptor.ShouldSerializeValue(document))
							tempStartTime = document.StartTime;
						// The end list never begins before 0:30, so at least one earlier half-hour
						// is left for the start time.
						if (tempStartTime < new TimeSpan(0, 30, 0))
							tempStartTime = new TimeSpan(0, 30, 0);
					}
				}
				// Steps are 30 minutes when the value sits on a half-hour boundary. For example, a
				// start of 9:00 gives 9:00, 9:30, 10:00 and so on up to the end.
				for (TimeSpan displayTime = tempStartTime; displayTime <= tempEndTime; displayTime = (displayTime.TotalMinutes % 30 == 0) ? displayTime.Add(new TimeSpan(0, 30, 0)) : new TimeSpan(0, ((int)(displayTime.TotalMinutes / 30) + 1) * 30, 0))
				{
					// Only values on an exact half-hour boundary are offered, so an off-boundary
					// start such as 9:10 is itself never listed.
					if (displayTime.TotalMinutes % 30 == 0)
						converterList.Add(this.ConvertToString(context, null, displayTime));
				}

				return new StandardValuesCollection(converterList);
			}

			public override object ConvertFrom
				(System.ComponentModel.ITypeDescriptorContext context,  System.Globalization.CultureInfo culture, object value)
			{
				if (value is string)
				{
					// An empty string converts to TimeSpan.Zero, which is the "determine
					// dynamically" value for both StartTime and EndTime.
					if (((string)value).Length == 0)
					{
						return TimeSpan.Zero;
					}

					try
					{
						// "t" is the culture's short time pattern. With NoCurrentDateDefault the
						// parsed value carries no date, so Ticks equals the time of day and is 0
						// only for midnight.
						DateTime dt = DateTime.ParseExact((string)value, "t", culture, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
						// Midnight is ambiguous. For EndTime it means the end of the day (24:00);
						// for StartTime or any other context it means 0:00.
						return dt.Ticks == 0 ?
							(context != null && context.PropertyDescriptor != null && context.PropertyDescriptor.Name == "EndTime" 
							? (new TimeSpan(864000000000)) : TimeSpan.Zero) : dt.TimeOfDay;
					}
					catch (Exception)
					{
					}
				}

				return base.ConvertFrom(context, culture, value);	
			}

			public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context,  System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == typeof(System.String) && value is System.TimeSpan)
				{
					// Determine Time component
					TimeSpan time = (TimeSpan)value;
					// The time is added to today's date only so the culture's short time pattern
					// can be used. A value of 24:00 rolls over to the next midnight and prints
					// like 0:00; ConvertFrom maps it back to 24:00 for EndTime.
					DateTime timeDate = DateTime.Today;
					timeDate = timeDate.AddTicks( time.Ticks );

					return timeDate.ToString("t");
				}
				// A string is first parsed by ConvertFrom and then rendered with
				// TimeSpan.ToString, so the output uses the invariant "hh:mm:ss" form rather than
				// the culture's short time form.
				if (destinationType == typeof(System.String) && value is System.String)
				{
					object tspan = this.ConvertFrom(context, culture, value);
					if (tspan != null)
						return tspan.ToString();
				}

				return base.ConvertTo(context, culture, value, destinationType); 
			}
		}
		#endregion Class Constants

		#endregion Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="UltraSchedulePrintDocument"/>.
		/// </summary>
		public UltraSchedulePrintDocument() : this(null)
		{
		}


		/// <summary>
		/// Initializes a new <see cref="UltraSchedulePrintDocument"/>.
		/// </summary>
		/// <param name="container">The container</param>
		public UltraSchedulePrintDocument(IContainer container) : 
			base(container) 
		{
			// A missing license file is not fatal. The document is still created, and the License
			// property then returns null.
			try 
			{
				this.license = LicenseManager.Validate(typeof(UltraSchedulePrintDocument), this) as UltraLicense;
			}
			catch (System.IO.FileNotFoundException)
			{

			}

			// Schedule pages are laid out for landscape by default. Callers can still change
			// DefaultPageSettings afterwards.
			base.DefaultPageSettings.Landscape = true;
		}

		#endregion Constructor

		#region Extended Properties

		/// <summary>
		/// Determines information about the calendar such as logical day customizations, starting day of week, the factory to use to get the calendar to use, work days, what holidays to display etc... For more information see <see cref="UltraCalendarInfo"/> help topic.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If the CalendarInfo property is not used, then a default UltraScheduleInfo is created when the control is dropped.
		/// You can set <see cref="UltraScheduleInfo.DataBindingsForAppointments"/>, <see cref="UltraScheduleInfo.DataBindingsForNotes"/>, and <see cref="UltraScheduleInfo.DataBindingsForOwners"/> to use the data the user creates.
		/// Use this class for all logical properties such as logical day, work day binding, etc...
		/// </para>
		/// <seealso cref="UltraCalendarInfo"/>
		/// <seealso cref="UltraScheduleInfo"/>
		/// </remarks>
		[LocalizedCategory("LC_Data")]
		[TypeConverter(typeof(ReferenceConverter))]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_CalendarInfo")]
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				// The instance is found or created lazily on first read, so reading CalendarInfo
				// never returns null.
				if (this.calendarInfo == null)
				{
					//Look in container to get the UltraCalendarInfo instance
					if (this.componentContainer != null)
					{
						// If the private container holds several UltraCalendarInfo components, the
						// loop keeps overwriting and the last one wins.
						foreach (IComponent component in this.componentContainer.Components)
						{
							if (!(component is UltraCalendarInfo))
								continue;
							this.calendarInfo = component as UltraCalendarInfo;
						}
					}
					if (this.calendarInfo == null)
					{
						// The instance is owned by this document. It is added to the private
						// container so that disposing the container in Dispose also disposes it.
						this.calendarInfo = new UltraCalendarInfo(this);
						// Add the calendar info instance to the component container
						this.ComponentContainer.Add(this.calendarInfo);
					}
				}
				return this.calendarInfo;
			}

			set
			{
				// Assigning the same instance again is a no-op and raises no notification.
				if (this.calendarInfo == value)
					return;

				this.VerifyNotInPrint("CalendarInfo");

				// When replacing the instance, the first UltraCalendarInfo held in the private
				// container is removed and disposed. An externally assigned instance is not held
				// there, so only a document-created one is disposed.
				if (this.calendarInfo != null && this.componentContainer != null)
				{
					foreach (IComponent component in this.componentContainer.Components)
					{
						if (!(component is UltraCalendarInfo))
							continue;
						this.componentContainer.Remove(component);
						component.Dispose();
						// Only one component is removed, because enumeration must stop once the
						// collection has been changed.
						break;
					}
				}
				this.calendarInfo = value;

				// Assigning null is allowed. The next read of the getter then finds or creates a
				// new instance.
				this.NotifyPropChange(PropertyIds.CalendarInfo);
			}
		}

		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeCalendarInfo()
		{
			// Only an externally assigned instance is serialized. One found in the private
			// container was created by this document and is recreated on demand.
			if (this.calendarInfo != null)
			{
				if (this.componentContainer != null)
				{
					foreach (IComponent component in this.componentContainer.Components)
					{
						if (component == this.calendarInfo)
							return false;
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Resets CalendarInfo to its default value (null).
		/// </summary>
		public void ResetCalendarInfo()
		{
			// Setting null disposes a document-created instance, and the next read creates a fresh
			// default one.
			this.CalendarInfo = null;
		}

		/// <summary>
		/// Determines the appearance and other look related properties of the control. For more information see <see cref="UltraCalendarLook"/> help topic.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If the CalendarLook property is not used, then a default UltraCalendarLook is created when the control is dropped.
		/// Normally you set the CalendarInfo property last, after setting all/most of the look properties.
		/// </para>
		/// <seealso cref="UltraCalendarInfo"/>
		/// <seealso cref="UltraCalendarLook"/>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ReferenceConverter))]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_CalendarLook")]
		public UltraCalendarLook CalendarLook
		{
			get
			{
				// Like CalendarInfo, the look is found or created lazily, so the getter never
				// returns null.
				if (this.calendarLook == null)
				{
					//Look in container to get the UltraCalendarLook instance
					if (this.componentContainer != null)
					{
						foreach (IComponent component in this.componentContainer.Components)
						{
							if (!(component is UltraCalendarLook))
								continue;
							this.calendarLook = component as UltraCalendarLook;
						}
					}
					if (this.calendarLook == null)
					{
						// The created look is owned by this document and disposed together with
						// the private container.
						this.calendarLook = new UltraCalendarLook(this);
						// Add the calendarLook instance to the component container
						this.ComponentContainer.Add(this.calendarLook);
					}
				}
				return this.calendarLook;
			}

			set
			{
				if (this.calendarLook == value)
					return;

				// This branch runs only when a CalendarInfo instance is also held. If calendarInfo
				// is still null, a previously created look stays in the container undisposed.
				if (this.calendarInfo != null && this.componentContainer != null)
				{
					foreach (IComponent component in this.componentContainer.Components)
					{
						if (!(component is UltraCalendarLook))
							continue;
						this.componentContainer.Remove(component);
						component.Dispose();
						break;
					}
				}
				this.calendarLook = value;

				this.NotifyPropChange(PropertyIds.CalendarLook);
			}
		}

		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeCalendarLook()
		{
			// Only an externally assigned look is serialized. One in the private container was
			// created here and is recreated on demand.
			if (this.calendarLook != null)
			{
				if (this.componentContainer != null)
				{
					foreach (IComponent component in this.componentContainer.Components)
					{
						if (component == this.calendarLook)
							return false;
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Resets CalendarLook to its default value (null).
		/// </summary>
		public void ResetCalendarLook()
		{
			this.CalendarLook = null;
		}

		/// <summary>
		/// Used to notify the control of all activities initiated by the end-user or programmatically.
		/// You can use DrawFilter to draw/undraw bits and pieces of the UI.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementDrawFilter DrawFilter
		{
			get
			{
				return this.drawFilter;
			}

			set
			{
				// DrawFilter and CreationFilter are passed to every schedule control created for
				// printing in OnScheduleControlCreated. Unlike most setters, they may be changed
				// during a print.
				if ( this.drawFilter == value )
					return;
				
				this.drawFilter = value;

				this.NotifyPropChange( PropertyIds.DrawFilter );

			}
		}

		
		/// <summary>
		/// Used to notify the control a tool/control is about to create an object.  By implementing this interface and assigning it to the CreationFilter property of the ListView, the control can determine how a component gets created.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementCreationFilter CreationFilter
		{
			get
			{
				return this.creationFilter;
			}

			set
			{
				if ( this.creationFilter == value )
					return;
				
				this.creationFilter = value;

				this.NotifyPropChange( PropertyIds.CreationFilter );
			}
		}

		/// <summary>
		/// Determines if weekends should be compressed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If you assign CompressWeekends property hen the UltraCalendarLook's WeekendDisplayStyle is ignored.
		/// </para>
		/// <seealso cref="UltraCalendarLook.WeekendDisplayStyle"/>
		/// </remarks>
		[DefaultValue(DefaultableBoolean.Default)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_CompressWeekends")]
		[LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean CompressWeekends
		{
			get 
			{
				return this.compressWeekends;
			}
			set 
			{
				if (value == this.compressWeekends)
					return;

				this.VerifyNotInPrint("CompressWeekends");

				// Rejects integers cast to DefaultableBoolean that are not defined members,
				// throwing InvalidEnumArgumentException.
				this.VerifyEnumPropertyIsValid(typeof(DefaultableBoolean), (int)value);

				this.compressWeekends = value;

				this.NotifyPropChange(PropertyIds.CompressWeekends);
			}
		}
		
		/// <summary>
		/// Specifies the dates which should be printed.
		/// </summary>
		[DefaultValue(PrintRangeDefault)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_PrintRange")]
		[LocalizedCategory("LC_Behavior")]
		public SchedulePrintRange PrintRange
		{
			get 
			{ 
				return this.printRange; 
			}
			set 
			{
				if (value == this.printRange)
					return;

				this.VerifyNotInPrint("PrintRange");

				this.VerifyEnumPropertyIsValid(typeof(SchedulePrintRange), (int)value);

				this.printRange = value;

				this.NotifyPropChange(PropertyIds.PrintRange);
			}
		}

		/// <summary>
		/// Start date of the range over which to print the schedule.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <p class="code">Note:</p> This property is only used when when <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.PrintRange">PrintRange</seealso> property is set to SchedulePrintRange.Custom.
		/// </para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.PrintRange">PrintRange</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.EndDate">EndDate</seealso>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_StartDate")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(DateTime), "")]
		[RefreshProperties( RefreshProperties.Repaint )]
		public DateTime StartDate
		{
			get
			{
				// An unset start date falls back to the end date, so a range with only an end date
				// set prints a single day.
				if (this.startDate == DateTime.MinValue)
					return this.endDate;
				return this.startDate;
			} 
			set 
			{
				// The setter stores the raw value. The getters of StartDate and EndDate do the
				// reconciling, so the two may be assigned in either order.
				if (value == this.startDate)
					return;

				this.VerifyNotInPrint("StartDate");

				this.startDate = value;

				this.NotifyPropChange(PropertyIds.StartDate);
			}
		}

		/// <summary>
		/// End date of the range over which to print the schedule.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <p class="code">Note:</p> This property is only used when <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.PrintRange">PrintRange</seealso> property is set to SchedulePrintRange.Custom.
		/// </para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.PrintRange">PrintRange</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.StartDate">StartDate</seealso>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_EndDate")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(DateTime), "")]
		[RefreshProperties( RefreshProperties.Repaint )]
		public DateTime EndDate
		{
			get 
			{ 
				// The end date is never reported earlier than the raw start date. For example, a
				// start of the 10th and an end of the 5th reads back as the 10th to the 10th.
				if (this.endDate < this.startDate)
					return this.startDate;
				return this.endDate; 
			}
			set 
			{
				if (value == this.endDate)
					return;

				this.VerifyNotInPrint("EndDate");

				this.endDate = value;

				this.NotifyPropChange(PropertyIds.EndDate);
			}
		}

		/// <summary>
		/// Specifies the start time to be used which determines the range of time that will be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If appointments exist outside the start and end time, they will not be displayed.
		/// The value of 00:00:00 indicates that the time of day should be 
		/// determined dynamically.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_StartTime")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(TimeSpan),"00:00:00")]
		[RefreshProperties( RefreshProperties.Repaint )]
		[TypeConverter(typeof(StartEndTimeTypeConverter))]
		public System.TimeSpan StartTime
		{
			get
			{
				return this.startTime;
			}
			set
			{
				if (value == this.startTime)
					return;

				this.VerifyNotInPrint("StartTime");

				// Validation happens after the in-print check, so a print in progress takes
				// precedence over a range error.
				UltraSchedulePrintDocument.ValidateTime(value);

				this.startTime = value;

				this.NotifyPropChange(PropertyIds.StartTime);
			}
		}

		/// <summary>
		/// Specifies the end time to use which determines the range of time that will be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If appointments exist outside the start and end time, they will not be displayed.
		/// The value of 00:00:00 indicates that the time of day should be 
		/// determined dynamically.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_EndTime")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(TimeSpan),"00:00:00")]
		[RefreshProperties( RefreshProperties.Repaint )]
		[TypeConverter(typeof(StartEndTimeTypeConverter))]
		public System.TimeSpan EndTime
		{
			get
			{
				// The end time is never reported earlier than the start time. For example, a start
				// of 9:00 and an end of 8:00 reads back as 9:00 to 9:00.
				if (this.endTime < this.startTime)
					return this.startTime;
				return this.endTime;
			}
			set
			{
				if (value == this.endTime)
					return;

				this.VerifyNotInPrint("EndTime");

				UltraSchedulePrintDocument.ValidateTime(value);

				this.endTime = value;

				this.NotifyPropChange(PropertyIds.EndTime);
			}
		}

		/// <summary>
		/// Used to copy over appearance and settings for the UltraDayView control.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument">UltraSchedulePrintDocument</seealso>
		/// uses its own internal instances of the Schedule controls to lay out the schedule. 
		/// It also provides an opportunity for the user to override any settings on the printing schedule controls by setting the TemplateXXX controls.
		/// <p class="code">CalendarInfo</p> and <p class="code">CalendarLook</p> properties are automatically copied to the view(s) being
		/// used internally to print out the schedule. CalendarLook overrides any properties you include in your template control
		/// For example:
		/// values such as ActivityDisplayStyle and TimeFormat would always be overridden by the corresponding Calendar Look equivilant properties.
		/// </para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarInfo">CalendarInfo</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarLook">CalendarLook</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewMulti">TemplateMonthViewMulti</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewSingle">TemplateMonthViewSingle</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateWeekView">TemplateWeekView</seealso>
		/// </remarks>
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TemplateDayView")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ReferenceConverter))]
		public UltraDayView TemplateDayView
		{
			get
			{
				return this.templateDayView;
			}
			set
			{
				if (this.templateDayView == value)
					return;

				this.VerifyNotInPrint("TemplateDayView");

				// The template's settings are only copied into fresh print controls in
				// OnScheduleControlCreated. Later changes to the template do not affect a print
				// already in progress.
				this.templateDayView = value;

				this.NotifyPropChange(PropertyIds.TemplateDayView);
			}
		}

		/// <summary>
		/// Used to copy over appearance and settings for the UltraWeekView control.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument">UltraSchedulePrintDocument</seealso>
		/// uses its own internal instances of the Schedule controls to lay out the schedule. 
		/// It also provides an opportunity for the user to override any settings on the printing schedule controls by setting the TemplateXXX controls.
		/// <p class="code">CalendarInfo</p> and <p class="code">CalendarLook</p> properties are automatically copied to the view(s) being
		/// used internally to print out the schedule. CalendarLook overrides any properties you include in your template control
		/// For example:
		/// values such as ActivityDisplayStyle and TimeFormat would always be overridden by the corresponding Calendar Look equivilant properties.
		/// </para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarInfo">CalendarInfo</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarLook">CalendarLook</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewMulti">TemplateMonthViewMulti</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewSingle">TemplateMonthViewSingle</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateDayView">TemplateDayView</seealso>
		/// </remarks>
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TemplateWeekView")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ReferenceConverter))]
		public UltraWeekView TemplateWeekView
		{
			get
			{
				return this.templateWeekView;
			}
			set
			{
				if (this.templateWeekView == value)
					return;

				this.VerifyNotInPrint("TemplateWeekView");

				this.templateWeekView = value;

				this.NotifyPropChange(PropertyIds.TemplateWeekView);
			}
		}

		/// <summary>
		/// Used to copy over appearance and settings for the UltraMonthViewSingle control.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument">UltraSchedulePrintDocument</seealso>
		/// uses its own internal instances of the Schedule controls to lay out the schedule. 
		/// It also provides an opportunity for the user to override any settings on the printing schedule controls by setting the TemplateXXX controls.
		/// <p class="code">CalendarInfo</p> and <p class="code">CalendarLook</p> properties are automatically copied to the view(s) being
		/// used internally to print out the schedule. CalendarLook overrides any properties you include in your template control
		/// For example:
		/// values such as ActivityDisplayStyle and TimeFormat would always be overridden by the corresponding Calendar Look equivilant properties.
		/// </para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarInfo">CalendarInfo</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarLook">CalendarLook</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateWeekView">TemplateWeekView</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewMulti">TemplateMonthViewMulti</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateDayView">TemplateDayView</seealso>
		/// </remarks>
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TemplateMonthViewSingle")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ReferenceConverter))]
		public UltraMonthViewSingle TemplateMonthViewSingle
		{
			get
			{
				return this.templateMonthViewSingle;
			}
			set
			{
				if (this.templateMonthViewSingle == value)
					return;

				this.VerifyNotInPrint("TemplateMonthViewSingle");

				this.templateMonthViewSingle = value;

				this.NotifyPropChange(PropertyIds.TemplateMonthViewSingle);
			}
		}

		/// <summary>
		/// Used to copy over appearance and settings for the UltraMonthViewMulti control.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument">UltraSchedulePrintDocument</seealso>
		/// uses its own internal instances of the Schedule controls to lay out the schedule. 
		/// It also provides an opportunity for the user to override any settings on the printing schedule controls by setting the TemplateXXX controls.
		/// <p class="code">CalendarInfo</p> and <p class="code">CalendarLook</p> properties are automatically copied to the view(s) being
		/// used internally to print out the schedule. CalendarLook overrides any properties you include in your template control
		/// For example:
		/// values such as ActivityDisplayStyle and TimeFormat would always be overridden by the corresponding Calendar Look equivilant properties.
		/// </para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarInfo">CalendarInfo</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarLook">CalendarLook</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewSingle">TemplateMonthViewSingle</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateWeekView">TemplateWeekView</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateDayView">TemplateDayView</seealso>
		/// </remarks>
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TemplateMonthViewMulti")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ReferenceConverter))]
		public UltraMonthViewMulti TemplateMonthViewMulti
		{
			get
			{
				return this.templateMonthViewMulti;
			}
			set
			{
				if (this.templateMonthViewMulti == value)
					return;

				this.VerifyNotInPrint("TemplateMonthViewMulti");

				this.templateMonthViewMulti = value;

				this.NotifyPropChange(PropertyIds.TemplateMonthViewMulti);
			}
		}

		/// <summary>
		/// Used to copy over appearance and settings for the UltraMonthViewMulti control used for date header in TriFold printing.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument">UltraSchedulePrintDocument</seealso>
		/// uses its own internal instances of the Schedule controls to lay out the schedule. 
		/// It also provides an opportunity for the user to override any settings on the printing schedule controls by setting the TemplateXXX controls.
		/// <p class="code">CalendarInfo</p> and <p class="code">CalendarLook</p> properties are automatically copied to the view(s) being
		/// used internally to print out the schedule. CalendarLook overrides any properties you include in your template control
		/// For example:
		/// values such as ActivityDisplayStyle and TimeFormat would always be overridden by the corresponding Calendar Look equivilant properties.
		/// </para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarInfo">CalendarInfo</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarLook">CalendarLook</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewMulti">TemplateMonthViewMulti</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewSingle">TemplateMonthViewSingle</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateDayView">TemplateDayView</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateWeekView">TemplateWeekView</seealso>
		/// </remarks>
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TemplateDateHeaderMonthViewMulti")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ReferenceConverter))]
		public UltraMonthViewMulti TemplateDateHeaderMonthViewMulti
		{
			get
			{
				return this.templateDateHeaderMonthViewMulti;
			}
			set
			{
				if (this.templateDateHeaderMonthViewMulti == value)
					return;

				this.VerifyNotInPrint("TemplateDateHeaderMonthViewMulti");

				this.templateDateHeaderMonthViewMulti = value;

				this.NotifyPropChange(PropertyIds.TemplateDateHeaderMonthViewMulti);
			}
		}

		/// <summary>
		/// Used to copy over appearance and settings for the UltraTimelineView control.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument">UltraSchedulePrintDocument</seealso>
		/// uses its own internal instances of the Schedule controls to lay out the schedule. 
		/// It also provides an opportunity for the user to override any settings on the printing schedule controls by setting the TemplateXXX controls.
		/// <p class="code">CalendarInfo</p> and <p class="code">CalendarLook</p> properties are automatically copied to the view(s) being
		/// used internally to print out the schedule. CalendarLook overrides any properties you include in your template control
		/// For example:
		/// values such as ActivityDisplayStyle and TimeFormat would always be overridden by the corresponding Calendar Look equivilant properties.
		/// </para>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarInfo">CalendarInfo</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.CalendarLook">CalendarLook</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewMulti">TemplateMonthViewMulti</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateMonthViewSingle">TemplateMonthViewSingle</seealso>
		/// <seealso cref="Infragistics.Win.UltraWinSchedule.UltraSchedulePrintDocument.TemplateWeekView">TemplateWeekView</seealso>
		/// </remarks>
		[DefaultValue(null)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TemplateTimelineView")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ReferenceConverter))]
		[InfragisticsFeature(Version="9.2", FeatureName="UltraTimeLineView")]
		public UltraTimelineView TemplateTimelineView
		{
			get
			{
				return this.templateTimelineView;
			}
			set
			{
				if (this.templateTimelineView == value)
					return;

				this.VerifyNotInPrint("TemplateTimelineView");

				this.templateTimelineView = value;

				this.NotifyPropChange(PropertyIds.TemplateTimelineView);
			}
		}

		/// <summary>
		/// The field sits next to its property rather than with the other members; Reset does not
		/// clear it.
		/// </summary>
		private UltraTimelineView templateTimelineView = null;

		/// <summary>
		/// Specifies the style of the left section of a TriFold print.
		/// </summary>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TriFoldStyleLeft")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(TriFoldSectionStyle.Daily)]
		public TriFoldSectionStyle TriFoldStyleLeft 
		{
			get { return this.triFolderStyleLeft; }
			set 
			{
				if (this.triFolderStyleLeft == value)
					return;

				this.VerifyNotInPrint("TriFoldStyleLeft");

				this.VerifyEnumPropertyIsValid(typeof(TriFoldSectionStyle), (int)value);

				this.triFolderStyleLeft = value;

				this.NotifyPropChange(PropertyIds.TriFoldStyleLeft);
			}
		}

		/// <summary>
		/// Specifies the style of the center section of a TriFold print.
		/// </summary>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TriFoldStyleCenter")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(TriFoldSectionStyle.BlankNotesArea)]
		public TriFoldSectionStyle TriFoldStyleCenter 
		{
			get { return this.triFolderStyleCenter; }
			set 
			{
				if (this.triFolderStyleCenter == value)
					return;

				this.VerifyNotInPrint("TriFoldStyleCenter");

				this.VerifyEnumPropertyIsValid(typeof(TriFoldSectionStyle), (int)value);

				this.triFolderStyleCenter = value;

				this.NotifyPropChange(PropertyIds.TriFoldStyleCenter);
			}
		}

		/// <summary>
		/// Specifies the style of the right section of a TriFold print.
		/// </summary>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TriFoldStyleRight")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(TriFoldSectionStyle.Weekly)]
		public TriFoldSectionStyle TriFoldStyleRight 
		{
			get { return this.triFolderStyleRight; }
			set 
			{
				if (this.triFolderStyleRight == value)
					return;

				this.VerifyNotInPrint("TriFoldStyleRight");

				this.VerifyEnumPropertyIsValid(typeof(TriFoldSectionStyle), (int)value);

				this.triFolderStyleRight = value;

				this.NotifyPropChange(PropertyIds.TriFoldStyleRight);
			}
		}

		/// <summary>
		/// Specifies whether the printing is done in Daily, Weekly/Multi Month, Weekly view or Monthly/Timeline view for weekly view layout.
		/// </summary>
		/// <seealso cref="WeeklyLayoutStyle"/>
		///	<seealso cref="PrintStyle"/>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_WeeklyLayoutStyle")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(Infragistics.Win.UltraWinSchedule.WeeklyLayoutStyle.WeekView)]
		public WeeklyLayoutStyle WeeklyLayoutStyle
		{
			get 
			{
				return this.weeklyLayoutStyle;
			}
			set
			{
				// Here the enum check runs before the in-print check, unlike most other setters,
				// so an invalid value throws even while printing.
				if (value == this.weeklyLayoutStyle)
					return;
				this.VerifyEnumPropertyIsValid(typeof(WeeklyLayoutStyle), (int)value);

				this.VerifyNotInPrint("WeeklyLayoutStyle");

				this.weeklyLayoutStyle = value;

				this.NotifyPropChange(PropertyIds.WeeklyLayoutStyle);
			}
		}

		/// <summary>
		/// Specifies whether the printing is done in Monthly five weeks per page layout or Monthly 2 months per page horizontal layout or Single month calendar view.
		/// </summary>
		/// <seealso cref="MonthlyLayoutStyle"/>
		///	<seealso cref="PrintStyle"/>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_MonthlyLayoutStyle")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(Infragistics.Win.UltraWinSchedule.MonthlyLayoutStyle.FiveWeeksPerPage)]
		public MonthlyLayoutStyle MonthlyLayoutStyle
		{
			get 
			{
				return this.monthlyLayoutStyle;
			}
			set
			{
				if (value == this.monthlyLayoutStyle)
					return;
				this.VerifyEnumPropertyIsValid(typeof(MonthlyLayoutStyle), (int)value);

				this.VerifyNotInPrint("MonthlyLayoutStyle");

				this.monthlyLayoutStyle = value;

				this.NotifyPropChange(PropertyIds.MonthlyLayoutStyle);
			}
		}
		
		/// <summary>
		/// Specifies whether the printing is done in Daily, Weekly, Monthly or TriFold print modes.
		/// </summary>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_PrintStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(SchedulePrintStyle.Daily)]
		[InfragisticsFeature(Version="9.2", FeatureName="UltraTimeLineView")]
		public SchedulePrintStyle PrintStyle 
		{
			get { return this.printStyle; }
			set 
			{
				if (this.printStyle == value)
					return;

				this.VerifyNotInPrint("PrintStyle");

				this.VerifyEnumPropertyIsValid(typeof(SchedulePrintStyle), (int)value);

				this.printStyle = value;

				this.NotifyPropChange(PropertyIds.PrintStyle);
			}
		}

		/// <summary>
		/// Determines if non-working days should be excluded.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property is also made available on calendarInfo.ExcludeNonWorkingDays.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_ExcludeNonWorkingDays")]
		[DefaultValue(ExcludeNonWorkingDaysDefault)]

		[LocalizedCategory("LC_Behavior")]
		public bool ExcludeNonWorkingDays
		{
			get 
			{
				return this.excludeNonWorkingDays;
			}
			set 
			{
				if (value == this.excludeNonWorkingDays)
					return;

				this.VerifyNotInPrint("ExcludeNonWorkingDays");

				this.excludeNonWorkingDays = value;

				this.NotifyPropChange(PropertyIds.ExcludeNonWorkingDays);
			}
		}
		
		/// <summary>
		/// Determines if an extra area ("Notes Area") is shown for providing notes.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If IncludeBlankNotesArea and IncludeCalendarInfoNotesArea are both true, vertically half of the Notes Area displays notes and the other half has blank manually entered notes.
		/// You may set both IncludeNotesAreaLined and IncludeNotesAreaBlank to true.
		/// <p class="note">Never set the NotesAreaAlignment property - it is set automatically.</p>
		/// Padding defines the margin between the page and the Notes Area.
		/// You may also customize the appearance of the Notes Area by setting the DefaultNotesAppearance in the PrintDocument.
		/// </para>
		/// <seealso cref="UltraSchedulePrintDocument.PrintStyle"/>
		/// <seealso cref="UltraCalendarInfo.GetAppointments"/>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_IncludeBlankNotesArea")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(IncludeBlankNotesAreaDefault)]
		public bool IncludeBlankNotesArea
		{
			get 
			{
				return this.includeBlankNotesArea;
			}
			set 
			{
				if (value == this.includeBlankNotesArea)
					return;

				this.VerifyNotInPrint("IncludeBlankNotesArea");

				this.includeBlankNotesArea = value;

				this.NotifyPropChange(PropertyIds.IncludeBlankNotesArea);
			}
		}
		
		/// <summary>
		/// Determines if an extra area ("Notes Area") is shown for providing  notes.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If the IncludeNotesAreaLined and IncludeNotesAreaBlank are both true, vertically half of the Notes Area displays lined notes and the other half has blanks manually entered notes.
		/// You may set both IncludeNotesAreaLined and IncludeNotesAreaBlank to true.
		/// <p class="note">Never set the NotesAreaAlignment property - it is set automatically.</p>
		/// Padding defines the margin between the page and the Notes Area.
		/// You may also customize the appearance of the Notes Area by setting the DefaultNotesAppearance in the PrintDocument.
		/// </para>
		/// <seealso cref="UltraSchedulePrintDocument.PrintStyle"/>
		/// <seealso cref="UltraCalendarInfo.GetAppointments"/>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_IncludeLinedNotesArea")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(IncludeLinedNotesAreaDefault)]
		public bool IncludeLinedNotesArea
		{
			get 
			{
				return this.includeLinedNotesArea;
			}
			set 
			{
				if (value == this.includeLinedNotesArea)
					return;

				this.VerifyNotInPrint("IncludeLinedNotesArea");

				this.includeLinedNotesArea = value;

				this.NotifyPropChange(PropertyIds.IncludeLinedNotesArea);
			}
		}

		/// <summary>
		/// Determines if an extra area ("Notes Area") is shown for providing calendar info notes.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// If the IncludeNotesAreaLined and IncludeNotesAreaBlank are both true, vertically half of the Notes Area displays lined notes and the other half has blanks manually entered notes.
		/// You may set both IncludeNotesAreaLined and IncludeNotesAreaBlank to true.
		/// <p class="note">Never set the NotesAreaAlignment property - it is set automatically.</p>
		/// Padding defines the margin between the page and the Notes Area.
		/// You may also customize the appearance of the Notes Area by setting the DefaultNotesAppearance in the PrintDocument.
		/// </para>
		/// <seealso cref="UltraSchedulePrintDocument.PrintStyle"/>
		/// <seealso cref="UltraCalendarInfo.GetAppointments"/>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_IncludeCalendarInfoNotesArea")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(IncludeCalendarInfoNotesAreaDefault)]
		public bool IncludeCalendarInfoNotesArea
		{
			get 
			{
				return this.includeCalendarInfoNotesArea;
			}
			set 
			{
				if (value == this.includeCalendarInfoNotesArea)
					return;

				this.VerifyNotInPrint("IncludeCalendarInfoNotesArea");

				this.includeCalendarInfoNotesArea = value;

				this.NotifyPropChange(PropertyIds.IncludeCalendarInfoNotesArea);
			}
		}

		/// <summary>
		/// Determines if a header strip is shown indicating the name of the month / date of print.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// See the DateHeaderAppearance property to change how the DateHeader looks.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_IncludeDateHeaderArea")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(IncludeDateHeaderAreaDefault)]
		public bool IncludeDateHeaderArea
		{
			get 
			{
				return this.includeDateHeaderArea;
			}
			set 
			{
				if (value == this.includeDateHeaderArea)
					return;

				this.VerifyNotInPrint("IncludeDateHeaderArea");

				this.includeDateHeaderArea = value;

				this.NotifyPropChange(PropertyIds.IncludeDateHeaderArea);
			}
		}

		/// <summary>
		/// Determines the style of the caption shown in the date header.
		/// </summary>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_DateHeaderCaptionStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(Infragistics.Win.UltraWinSchedule.DateHeaderCaptionStyle.Default)]
		public DateHeaderCaptionStyle DateHeaderCaptionStyle
		{
			get 
			{
				return this.dateHeaderCaptionStyle;
			}
			set
			{
				if (value == this.dateHeaderCaptionStyle)
					return;
				// This setter, together with CalendarDetailsBreakMode and MemoBreakMode, does not
				// call VerifyNotInPrint, so these values may change during a print.
				this.VerifyEnumPropertyIsValid(typeof(DateHeaderCaptionStyle), (int)value);

				this.dateHeaderCaptionStyle = value;

				this.NotifyPropChange(PropertyIds.DateHeaderCaptionStyle);
			}
		}

		/// <summary>
		/// Determines the maximum number of pages upto which horizontally the day view can be printed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The number of appointments that fit in a printed page may vary depending on their length and the specified
		/// font settings.  If PrintStyle is set to Daily then MaximumPagesPerDay can be used to print the
		/// entire schedule in the specified number of pages.  This property is ignored if the PrintStyle is not set to Daily.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_MaximumPagesPerDay")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(PagesPerDateDefault)]
		public int MaximumPagesPerDay 
		{
			get 
			{ 
				return this.maximumPagesPerDay;
			}
			set 
			{
				if (value == this.maximumPagesPerDay)
					return;

				// The range check runs before the in-print check, so an out-of-range value throws
				// ArgumentOutOfRangeException even while printing.
				if (value < MaximumPagesMinValue || value > MaximumPagesMaxValue)
					throw new ArgumentOutOfRangeException("value", value, string.Format("The '{0}' property must be between '{1}' and '{2}'.", "MaximumPagesPerDay", MaximumPagesMinValue, MaximumPagesMaxValue));

				this.VerifyNotInPrint("MaximumPagesPerDay");

				this.maximumPagesPerDay = value;

				this.NotifyPropChange(PropertyIds.MaximumPagesPerDay);
			}
		}

		/// <summary>
		/// Determines the maximum number of pages displayed horizontally to show the entire week.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// MaximumPagesPerWeek property is used only if the PrintStyle property is set to 
		/// Weekly.  In this case, the MaximumPagesPerWeek property specifies the maximum number of horizontal pages used to layout out the entire week.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_MaximumPagesPerWeek")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(PagesPerDateDefault)]
		public int MaximumPagesPerWeek 
		{
			get 
			{ 
				return this.maximumPagesPerWeek;
			}
			set 
			{
				if (value == this.maximumPagesPerWeek)
					return;

				if (value < MaximumPagesMinValue || value > MaximumPagesMaxValue)
					throw new ArgumentOutOfRangeException("value", value, string.Format("The '{0}' property must be between '{1}' and '{2}'.", "MaximumPagesPerWeek", MaximumPagesMinValue, MaximumPagesMaxValue));

				this.VerifyNotInPrint("MaximumPagesPerWeek");

				this.maximumPagesPerWeek = value;

				this.NotifyPropChange(PropertyIds.MaximumPagesPerWeek);
			}
		}

		/// <summary>
		/// Determines the maximum number of pages displayed horizontally to show the entire month.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The MaximumPagesPerMonth property is used only if the PrintStyle property is set to 
		/// Monthly.  In this case, the MaximumPagesPerMonth property specifies the maximum number of horizontal pages that will be used 
		/// to lay out the entire month.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_MaximumPagesPerMonth")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(PagesPerDateDefault)]
		public int MaximumPagesPerMonth 
		{
			get 
			{ 
				return this.maximumPagesPerMonth;
			}
			set 
			{
				if (value == this.maximumPagesPerMonth)
					return;

				if (value < MaximumPagesMinValue || value > MaximumPagesMaxValue)
					throw new ArgumentOutOfRangeException("value", value, string.Format("The '{0}' property must be between '{1}' and '{2}'.", "MaximumPagesPerMonth", MaximumPagesMinValue, MaximumPagesMaxValue));

				this.VerifyNotInPrint("MaximumPagesPerMonth");

				this.maximumPagesPerMonth = value;

				this.NotifyPropChange(PropertyIds.MaximumPagesPerMonth);
			}
		}

		/// <summary>
		/// Determines how the Calendar details for the logical print date should display in printed documents.
		/// </summary>
		/// <seealso cref="UltraCalendarInfo.DateHeadersInfo"/>
		[DefaultValue(CalendarDetailsBreakModeDefault)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_CalendarDetailsBreakMode")]
		[LocalizedCategory("LC_Behavior")]
		public CalendarDetailsBreakMode CalendarDetailsBreakMode
		{
			get 
			{
				return this.calendarDetailsBreakMode;
			}
			set
			{
				if (value == this.calendarDetailsBreakMode)
					return;
				this.VerifyEnumPropertyIsValid(typeof(CalendarDetailsBreakMode), (int)value);

				this.calendarDetailsBreakMode = value;

				this.NotifyPropChange(PropertyIds.CalendarDetailsBreakMode);
			}
		}

		/// <summary>
		/// Returns or sets the appearance for the DateHeaderPanel.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// You may also specify the text (which is put over % sign) by specifying the DateHeaderCaption to use a format.
		/// The format is what is used by the DateTime.ToString(string) (i.e. % gets replaced with ToString) is used.  For example: %Date %Month %, %Year.
		/// </para>
		/// </remarks>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraSchedulePrintDocument_P_DateHeaderAreaAppearance")]
		public AppearanceBase DateHeaderAreaAppearance
		{
			get 
			{
				// The appearance holder is created on first read. HasDateHeaderAreaAppearance
				// checks the field instead, so it can be read without allocating a holder.
				if (this.dateHeaderAreaAppearanceHolder == null)
					this.CreateAppearanceHolder( ref this.dateHeaderAreaAppearanceHolder );

				return this.dateHeaderAreaAppearanceHolder.Appearance;
			}
			set 
			{
				// Notification is raised even when SetAppearanceHolder decides that nothing
				// changed.
				this.SetAppearanceHolder( ref this.dateHeaderAreaAppearanceHolder, value );

				this.NotifyPropChange(PropertyIds.DateHeaderAreaAppearance);
			}
		}

		/// <summary>
		/// Returns true if the DateHeaderAreaAppearance object contains any non-default property values.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasDateHeaderAreaAppearance
		{
			get { return this.dateHeaderAreaAppearanceHolder != null && this.dateHeaderAreaAppearanceHolder.HasAppearance; }
		}
		
		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeDateHeaderAreaAppearance()
		{
			return this.dateHeaderAreaAppearanceHolder != null && this.dateHeaderAreaAppearanceHolder.ShouldSerialize();
		}	
		
		/// <summary>
		/// Resets DateHeaderAreaAppearance to its default value.
		/// </summary>
		public void ResetDateHeaderAreaAppearance()
		{
			// Reset is a no-op when no holder exists or its appearance is unset, so no
			// notification is raised.
			if ( this.HasDateHeaderAreaAppearance )
			{
				this.dateHeaderAreaAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.DateHeaderAreaAppearance);
			}
		}

		/// <summary>
		/// Returns or sets the appearance for the dates shown in the DateHeaderPanel.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraSchedulePrintDocument_P_DateHeaderDayAppearance")]
		public AppearanceBase DateHeaderDayAppearance
		{
			get 
			{
				if (this.dateHeaderDayAppearanceHolder == null)
					this.CreateAppearanceHolder( ref this.dateHeaderDayAppearanceHolder );

				return this.dateHeaderDayAppearanceHolder.Appearance;
			}
			set 
			{
				this.SetAppearanceHolder( ref this.dateHeaderDayAppearanceHolder, value );

				this.NotifyPropChange(PropertyIds.DateHeaderDayAppearance);
			}
		}

		/// <summary>
		/// Returns true if the DateHeaderDayAppearance object contains any non-default property values.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasDateHeaderDayAppearance
		{
			get { return this.dateHeaderDayAppearanceHolder != null && this.dateHeaderDayAppearanceHolder.HasAppearance; }
		}
		
		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeDateHeaderDayAppearance()
		{
			return this.dateHeaderDayAppearanceHolder != null && this.dateHeaderDayAppearanceHolder.ShouldSerialize();
		}	
		
		/// <summary>
		/// Resets DateHeaderDayAppearance to its default value.
		/// </summary>
		public void ResetDateHeaderDayAppearance()
		{
			if ( this.HasDateHeaderDayAppearance )
			{
				this.dateHeaderDayAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.DateHeaderDayAppearance);
			}
		}

		/// <summary>
		/// Returns or sets the appearance for the memo field labels.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <see cref="MemoInfo"/> object controls how memos are printed in a UltraCalendarInfo.  The appearance for such memos can be
		/// specified using the <b>MemoFieldLabelAppearance</b>. 
		/// Here is an example:
		/// <code>
		/// ultraSchedulePrintDocument1.MemoFieldLabelAppearance.ForeColor = Color.Blue;
		/// </code>
		/// </para>
		/// </remarks>
		/// <seealso cref="MemoFieldValueAppearance"/>
		/// <seealso cref="MemoTitleAppearance"/>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraSchedulePrintDocument_P_MemoFieldLabelAppearance")]
		public AppearanceBase MemoFieldLabelAppearance
		{
			get 
			{
				if (this.memoFieldLabelAppearanceHolder == null)
					this.CreateAppearanceHolder( ref this.memoFieldLabelAppearanceHolder );

				return this.memoFieldLabelAppearanceHolder.Appearance;
			}
			set 
			{
				this.SetAppearanceHolder( ref this.memoFieldLabelAppearanceHolder, value );

				this.NotifyPropChange(PropertyIds.MemoFieldLabelAppearance);
			}
		}

		/// <summary>
		/// Returns true if the MemoFieldLabelAppearance object contains any non-default property values.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasMemoFieldLabelAppearance
		{
			get { return this.memoFieldLabelAppearanceHolder != null && this.memoFieldLabelAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeMemoFieldLabelAppearance()
		{
			return this.memoFieldLabelAppearanceHolder != null && this.memoFieldLabelAppearanceHolder.ShouldSerialize();
		}	

		/// <summary>
		/// Resets MemoFieldLabelAppearance to its default value.
		/// </summary>
		public void ResetMemoFieldLabelAppearance()
		{
			if ( this.HasMemoFieldLabelAppearance )
			{
				this.memoFieldLabelAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.MemoFieldLabelAppearance);
			}
		}

		/// <summary>
		/// Returns or sets the appearance for the memo field values.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <see cref="MemoInfo"/> object controls how memos are printed in a UltraCalendarInfo.  The appearance for such memos can be
		/// specified using the <b>MemoFieldValueAppearance</b>. 
		/// Here is an example:
		/// <code>
		/// ultraSchedulePrintDocument1.MemoFieldValueAppearance.ForeColor = Color.Blue;
		/// </code>
		/// </para>
		/// </remarks>
		/// <seealso cref="MemoFieldLabelAppearance"/>
		/// <seealso cref="MemoTitleAppearance"/>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraSchedulePrintDocument_P_MemoFieldValueAppearance")]
		public AppearanceBase MemoFieldValueAppearance
		{
			get 
			{
				if (this.memoFieldValueAppearanceHolder == null)
					this.CreateAppearanceHolder( ref this.memoFieldValueAppearanceHolder );

				return this.memoFieldValueAppearanceHolder.Appearance;
			}
			set 
			{
				this.SetAppearanceHolder( ref this.memoFieldValueAppearanceHolder, value );

				this.NotifyPropChange(PropertyIds.MemoFieldValueAppearance);
			}
		}

		/// <summary>
		/// Returns true if the MemoFieldValueAppearance object contains any non-default property values.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasMemoFieldValueAppearance
		{
			get { return this.memoFieldValueAppearanceHolder != null && this.memoFieldValueAppearanceHolder.HasAppearance; }
		}
		
		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeMemoFieldValueAppearance()
		{
			return this.memoFieldValueAppearanceHolder != null && this.memoFieldValueAppearanceHolder.ShouldSerialize();
		}	
		
		/// <summary>
		/// Resets MemoFieldValueAppearance to its default value.
		/// </summary>
		public void ResetMemoFieldValueAppearance()
		{
			if ( this.HasMemoFieldValueAppearance )
			{
				this.memoFieldValueAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.MemoFieldValueAppearance);
			}
		}

		/// <summary>
		/// Returns or sets the appearance for the memos.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <see cref="MemoInfo"/> object controls how memos are printed in a UltraCalendarInfo.  The appearance for such memos can be
		/// specified using the <b>MemoTitleAppearance</b>. 
		/// Here is an example:
		/// <code>
		/// ultraSchedulePrintDocument1.MemoTitleAppearance.ForeColor = Color.Blue;
		/// </code>
		/// </para>
		/// </remarks>
		/// <seealso cref="MemoFieldLabelAppearance"/>
		/// <seealso cref="MemoFieldValueAppearance"/>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraSchedulePrintDocument_P_MemoTitleAppearance")]
		public AppearanceBase MemoTitleAppearance
		{
			get 
			{
				if (this.memoTitleAppearanceHolder == null)
					this.CreateAppearanceHolder( ref this.memoTitleAppearanceHolder );

				return this.memoTitleAppearanceHolder.Appearance;
			}
			set 
			{
				this.SetAppearanceHolder( ref this.memoTitleAppearanceHolder, value );

				this.NotifyPropChange(PropertyIds.MemoTitleAppearance);
			}
		}

		/// <summary>
		/// Returns true if the MemoTitleAppearance object contains any non-default property values.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasMemoTitleAppearance
		{
			get { return this.memoTitleAppearanceHolder != null && this.memoTitleAppearanceHolder.HasAppearance; }
		}
		
		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeMemoTitleAppearance()
		{
			return this.memoTitleAppearanceHolder != null && this.memoTitleAppearanceHolder.ShouldSerialize();
		}	
		
		/// <summary>
		/// Resets MemoTitleAppearance to its default value.
		/// </summary>
		public void ResetMemoTitleAppearance()
		{
			if ( this.HasMemoTitleAppearance )
			{
				this.memoTitleAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.MemoTitleAppearance);
			}
		}

		/// <summary>
		/// Determines how to organize the printed memos.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// MemoBreakMode none causes page breaks to be inserted between the notes based on space.
		/// MemoBreakMode all results in each memo displayed within a logical page being printed on a different page.
		/// MemoBreakMode basedOnMemoType behaves the same way except consecutive memos of the same type are displayed on the same page.
		/// MemoBreakMode BasedOnMemoType is useful to organize Memos by MemoType.
		/// ie: to include all memos of the same MemoType on the same page.
		/// </para>
		/// </remarks>
		[DefaultValue(MemoBreakMode.NoExtraBreaks)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_MemoBreakMode")]
		[LocalizedCategory("LC_Behavior")]
		public MemoBreakMode MemoBreakMode
		{
			get 
			{
				return this.memoBreakMode;
			}
			set
			{
				if (value == this.memoBreakMode)
					return;
				this.VerifyEnumPropertyIsValid(typeof(MemoBreakMode), (int)value);

				this.memoBreakMode = value;

				this.NotifyPropChange(PropertyIds.MemoBreakMode);
			}
		}

		/// <summary>
		/// Determines how to organize the printed dates.  It can either be one date per page or two dates to a facing page.
		/// </summary>
		[DefaultValue(TriFoldLayoutStyle.PagePerDate)]
		[LocalizedDescription("LD_UltraSchedulePrintDocument_P_TriFoldLayoutStyle")]
		[LocalizedCategory("LC_Behavior")]
		public TriFoldLayoutStyle TriFoldLayoutStyle
		{
			get 
			{
				return this.triFoldLayoutStyle;
			}
			set
			{
				if (value == this.triFoldLayoutStyle)
					return;
				this.VerifyEnumPropertyIsValid(typeof(TriFoldLayoutStyle), (int)value);

				this.VerifyNotInPrint("TriFoldLayoutStyle");

				this.triFoldLayoutStyle = value;

				this.NotifyPropChange(PropertyIds.TriFoldLayoutStyle);
			}
		}

		/// <summary>
		/// Returns or sets the appearance for the Notes Area.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraSchedulePrintDocument_P_NotesAreaAppearance")]
		public AppearanceBase NotesAreaAppearance
		{
			get 
			{
				if (this.notesAreaAppearanceHolder == null)
					this.CreateAppearanceHolder( ref this.notesAreaAppearanceHolder );

				return this.notesAreaAppearanceHolder.Appearance;
			}
			set 
			{
				this.SetAppearanceHolder( ref this.notesAreaAppearanceHolder, value );

				this.NotifyPropChange(PropertyIds.NotesAreaAppearance);
			}
		}

		/// <summary>
		/// Returns true if the NotesAreaAppearance object contains any non-default property values.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasNotesAreaAppearance
		{
			get { return this.notesAreaAppearanceHolder != null && this.notesAreaAppearanceHolder.HasAppearance; }
		}
		
		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeNotesAreaAppearance()
		{
			return this.notesAreaAppearanceHolder != null && this.notesAreaAppearanceHolder.ShouldSerialize();
		}	
		
		/// <summary>
		/// Resets NotesAreaAppearance to its default value.
		/// </summary>
		public void ResetNotesAreaAppearance()
		{
			if ( this.HasNotesAreaAppearance )
			{
				this.notesAreaAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.NotesAreaAppearance);
			}
		}

		/// <summary>
		/// Returns or sets the appearance for the Notes Area Header.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraSchedulePrintDocument_P_NotesAreaHeaderAppearance")]
		public AppearanceBase NotesAreaHeaderAppearance
		{
			get 
			{
				if (this.notesAreaHeaderAppearanceHolder == null)
					this.CreateAppearanceHolder( ref this.notesAreaHeaderAppearanceHolder );

				return this.notesAreaHeaderAppearanceHolder.Appearance;
			}
			set 
			{
				this.SetAppearanceHolder( ref this.notesAreaHeaderAppearanceHolder, value );

				this.NotifyPropChange(PropertyIds.NotesAreaHeaderAppearance);
			}
		}

		/// <summary>
		/// Returns true if the NotesAreaHeaderAppearance object contains any non-default property values.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasNotesAreaHeaderAppearance
		{
			get { return this.notesAreaHeaderAppearanceHolder != null && this.notesAreaHeaderAppearanceHolder.HasAppearance; }
		}
		
		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeNotesAreaHeaderAppearance()
		{
			return this.notesAreaHeaderAppearanceHolder != null && this.notesAreaHeaderAppearanceHolder.ShouldSerialize();
		}	
		
		/// <summary>
		/// Resets NotesAreaHeaderAppearance to its default value.
		/// </summary>
		public void ResetNotesAreaHeaderAppearance()
		{
			if ( this.HasNotesAreaHeaderAppearance )
			{
				this.notesAreaHeaderAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.NotesAreaHeaderAppearance);
			}
		}		

		/// <summary>
		/// Returns or sets the appearance for the calendar details appointment description. 
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The CalendarDetailsDescriptionAppearance determines the appearance used to retrieve color for highlighting text in calendar details
		/// which describes the colored range.  Appointment's Color
		/// property is used to determine text color for the appointments to which the colors were not specified.
		/// </para>
		/// </remarks>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraSchedulePrintDocument_P_CalendarDetailsDescriptionAppearance")]
		public AppearanceBase CalendarDetailsDescriptionAppearance
		{
			get 
			{
				if (this.calendarDetailsDescriptionAppearanceHolder == null)
					this.CreateAppearanceHolder( ref this.calendarDetailsDescriptionAppearanceHolder );

				return this.calendarDetailsDescriptionAppearanceHolder.Appearance;
			}
			set 
			{
				this.SetAppearanceHolder( ref this.calendarDetailsDescriptionAppearanceHolder, value );

				this.NotifyPropChange( PropertyIds.CalendarDetailsDescriptionAppearance );
			}
		}

		/// <summary>
		/// Returns true if the appearance object contains any non-default property values.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCalendarDetailsDescriptionAppearance
		{
			get { return this.calendarDetailsDescriptionAppearanceHolder != null && this.calendarDetailsDescriptionAppearanceHolder.HasAppearance; }
		}
		
		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeCalendarDetailsDescriptionAppearance()
		{
			return this.calendarDetailsDescriptionAppearanceHolder != null && this.calendarDetailsDescriptionAppearanceHolder.ShouldSerialize();
		}	
		
		/// <summary>
		/// Resets the appearance to its default value.
		/// </summary>
		public void ResetCalendarDetailsDescriptionAppearance()
		{
			if ( this.HasCalendarDetailsDescriptionAppearance )
			{
				this.calendarDetailsDescriptionAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.CalendarDetailsDescriptionAppearance);
			}
		}

		/// <summary>
		/// Returns or sets the appearance used to display the calendar details strings for the calendar date for which print is taking place.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The ApptDetailsHeaderAppearance determines the appearance used to to draw the
		/// calendar date header information.  FontData property of the appearance controls the 
		/// font used to print this information.
		/// </para>
		/// </remarks>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraSchedulePrintDocument_P_CalendarDetailsHeaderAppearance")]
		public AppearanceBase CalendarDetailsHeaderAppearance
		{
			get 
			{
				if (this.calendarDetailsHeaderAppearanceHolder == null)
					this.CreateAppearanceHolder( ref this.calendarDetailsHeaderAppearanceHolder );

				return this.calendarDetailsHeaderAppearanceHolder.Appearance;
			}
			set 
			{
				this.SetAppearanceHolder( ref this.calendarDetailsHeaderAppearanceHolder, value );

				this.NotifyPropChange(PropertyIds.CalendarDetailsHeaderAppearance);
			}
		}

		/// <summary>
		/// Returns true if the appearance object contains any non-default property values.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCalendarDetailsHeaderAppearance
		{
			get { return this.calendarDetailsHeaderAppearanceHolder != null && this.calendarDetailsHeaderAppearanceHolder.HasAppearance; }
		}
		
		/// <summary>
		/// Returns true if property should be serialized in the Code Editor. Used internally by the control designers only.
		/// </summary>
		protected bool ShouldSerializeCalendarDetailsHeaderAppearance()
		{
			return this.calendarDetailsHeaderAppearanceHolder != null && 
				this.calendarDetailsHeaderAppearanceHolder.ShouldSerialize();
		}	
		
		/// <summary>
		/// Resets the appearance to default value.
		/// </summary>
		public void ResetCalendarDetailsHeaderAppearance()
		{
			if ( this.HasCalendarDetailsHeaderAppearance )
			{
				this.calendarDetailsHeaderAppearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.CalendarDetailsHeaderAppearance);
			}
		}
		
		#endregion Extended Properties

		#region Internal Properties
		
		/// <summary>
		/// Text is never clipped in print output; the property has a constant value.
		/// </summary>
		internal bool ClipText
		{
			get
			{
				return false;
			}
		}

		// Calcualtes the resolved StartTime.
		//
		internal TimeSpan StartTimeResolved
		{
			get
			{
				// The second argument allows logical day adjustments. The helper passes false to
				// itself when it recurses.
				return this.CalculateStartEndTimeHelper(true, true);
			}
		}

		// Calcualtes the resolved EndTime.
		//
		internal TimeSpan EndTimeResolved
		{
			get
			{
				return this.CalculateStartEndTimeHelper(false, true);
			}
		}

		internal DateHeaderFormatManager DateHeaderFormatManager
		{
			get
			{
				// The format manager is created lazily on first use and kept for the lifetime of
				// the document.
				if (this.dateHeaderFormatManager == null)
					this.dateHeaderFormatManager = new DateHeaderFormatManager();

				return this.dateHeaderFormatManager;
			}
		}
		
		internal bool CompressWeekendsResolved
		{
			get
			{
				// If WeekendDisplayStyle of template month view control is set to Full then
				// resolve the property to be false. We can't do this reset of the DefaultableBoolean
				// enum values, since some user might have set the CompressWeekends setting
				// to false explicitly to ignore UDCL.
				//
				switch (this.CompressWeekends)
				{
					case DefaultableBoolean.True:
						return true;

					case DefaultableBoolean.False:
						return false;
				}

				// Compression merges Saturday and Sunday, so it is disabled when either of them is
				// hidden from print.
				if ( !this.IsDayOfWeekVisible(System.DayOfWeek.Saturday) || !this.IsDayOfWeekVisible(System.DayOfWeek.Sunday) )
					return false;

				// A template month view that asks for full weekends overrides the default
				// compression.
				if (null != this.TemplateMonthViewSingle && WeekendDisplayStyleEnum.Full == this.TemplateMonthViewSingle.InternalGetWeekendDisplayStyle() )
					return false;
		
				return true;
			}
		}

		internal bool DoesCalendarSectionDisplayNotes
		{
			get
			{
				// TriFold pages lay out their notes through their own section styles, so the
				// calendar section never carries notes there.
				if (this.PrintStyle == SchedulePrintStyle.TriFold)
					return false;

				return this.IncludeBlankNotesArea ||
					this.IncludeCalendarInfoNotesArea ||
					this.IncludeLinedNotesArea;
			}
		}

		/// <summary>
		/// Helper method to decide if the NoteLinesSectionMannager should be used to draw lined notes.
		/// </summary>
		internal bool DisplayLinedNotesInCalendarSection
		{
			get
			{
				if (this.PrintStyle == SchedulePrintStyle.TriFold)
					return false;

				if (!this.IncludeLinedNotesArea)
					return false;

				// With one page per logical page, every enabled notes area goes on that page.
				if (1 == this.PrintManager.PagesInLogicalPage)
					return true;

				// With two pages per logical page, Daily puts every notes area on page 2. Weekly
				// and Monthly split the areas between the two pages.
				switch (this.PrintStyle)
				{
					case SchedulePrintStyle.Daily:
						return (2 == this.PrintManager.PageInProgress);
					case SchedulePrintStyle.Weekly:
					case SchedulePrintStyle.Monthly:
						return (2 == this.PrintManager.PageInProgress);
				}

				return false;
			}
		}

		/// <summary>
		/// Helper method to decide if the NoteLinesSectionMannager should be used to draw blank notes.
		/// </summary>
		internal bool DisplayBlankNotesInCalendarSection
		{
			get
			{
				if (this.PrintStyle == SchedulePrintStyle.TriFold)
					return false;

				if (!this.IncludeBlankNotesArea)
					return false;

				if (1 == this.PrintManager.PagesInLogicalPage)
					return true;

				switch (this.PrintStyle)
				{
					case SchedulePrintStyle.Daily:
						return (2 == this.PrintManager.PageInProgress);
					case SchedulePrintStyle.Weekly:
					case SchedulePrintStyle.Monthly:
						// In Weekly or Monthly over two pages, blank notes go to page 1 when lined
						// notes are shown and calendar info notes are not; otherwise they go to
						// page 2.
						return this.IncludeLinedNotesArea && !this.IncludeCalendarInfoNotesArea
							? 1 == this.PrintManager.PageInProgress 
							: 2 == this.PrintManager.PageInProgress;
				}

				return false;
			}
		}

		/// <summary>
		/// Helper method to decide if the NoteLinesSectionMannager should be used to draw cal info notes.
		/// </summary>
		internal bool DisplayCalInfoNotesInCalendarSection
		{
			get
			{
				if (this.PrintStyle == SchedulePrintStyle.TriFold)
					return false;

				if (!this.IncludeCalendarInfoNotesArea)
					return false;

				if (1 == this.PrintManager.PagesInLogicalPage)
					return true;

				switch (this.PrintStyle)
				{
					case SchedulePrintStyle.Daily:
						return (2 == this.PrintManager.PageInProgress);
					case SchedulePrintStyle.Weekly:
					case SchedulePrintStyle.Monthly:
						// In Weekly or Monthly over two pages, calendar info notes go to page 2
						// only when neither lined nor calendar info notes are enabled; otherwise
						// they go to page 1.
						return !this.IncludeLinedNotesArea && !this.IncludeCalendarInfoNotesArea
							? 2 == this.PrintManager.PageInProgress 
							: 1 == this.PrintManager.PageInProgress;
				}

				return false;
			}
		}

		/// <summary>
		/// Helper method to decide if the CalendarSectionManager should display a place holder for schedule control.
		/// </summary>
		internal bool DisplaySchedulePlaceHolderInCalendarSection
		{
			get
			{
				if (this.PrintStyle == SchedulePrintStyle.TriFold)
					return true;

				// With a two-page Daily print, page 2 holds only notes, so no schedule place
				// holder is drawn there.
				if (SchedulePrintStyle.Daily == this.PrintStyle 
					&& this.PrintManager.PagesInLogicalPage > 1 
					&& 2 == this.PrintManager.PageInProgress)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Helper method to decide if the NotesSectionManager should be 
		/// elgibile for automatically setting its Alignment property.
		/// </summary>
		internal HAlign NotesSectionAlignmentInPage
		{
			get
			{
				// With a single page, the notes sit to the right of the schedule.
				if (this.PrintManager.PagesInLogicalPage == 1)
					return HAlign.Right;

				switch (this.PrintStyle)
				{
					case SchedulePrintStyle.Daily:
						// With a two-page Daily print, the notes fill the second page, so they are
						// centered.
						return HAlign.Center;
					case SchedulePrintStyle.Weekly:
					case SchedulePrintStyle.Monthly:
						// With two-page Weekly or Monthly prints, the notes hug the outer edges:
						// left on page 1 and right on page 2.
						return 1 == this.PrintManager.PageInProgress ? HAlign.Left : HAlign.Right;
				}
				
				return HAlign.Right;
			}
		}
		
		// Returns the page range start date.
		//
		internal DateTime PageStartDate
		{
			get
			{
				return this.PrintManager.PageStartDate;
			}
		}

		// Returns the page range end date.
		//
		internal DateTime PageEndDate
		{
			get
			{
				return this.PrintManager.PageEndDate;
			}
		}

		/// <summary>
		/// Returns the note font.
		/// </summary>
		internal Font NoteFont
		{
			get 
			{
				return this.PrintManager.NoteFont;
			}
		}		

		internal CalendarDetailItem[] CurrentPageCalendarDetails
		{
			get
			{
				// This reads the field directly, not the lazy property, so it returns null data
				// only when called during a print; outside a print the field is null and reading
				// it throws.
				return this.printManager.CurrentCalendarDetails;
			}
		}

		internal Owner[] OwnersInPage{ get { return this.PrintManager.OwnersInPage; } }

		internal MemoItem[] CurrentPageMemoItems
		{
			get
			{
				return this.printManager.CurrentMemoItems;
			}
		}			

		internal int MaximumCalendarSectionHeight
		{
			get
			{
				return this.PrintManager.MaximumCalendarSectionHeight;
			}
		}

		#endregion Internal Properties

		#region Private Properties

		private System.ComponentModel.IContainer ComponentContainer
		{
			get
			{
				// The private container holds only components that this document creates. Dispose
				// disposes it together with those components.
				if (this.componentContainer == null)
					componentContainer = new System.ComponentModel.Container();
				return this.componentContainer;
			}
		}

		private PrintManager PrintManager
		{
			get
			{
				// The print manager is created on demand and disposed and cleared at the end of
				// each print, so each print starts with fresh state.
				if (null == this.printManager)
					printManager = new PrintManager(this);

				return this.printManager;
			}
		}

		#endregion Private Properties

		#region Methods
		/// <summary>
		/// Resolves the Date Header area appearance. 
		/// </summary>
		/// <param name="appearance">Appearance to be resolved. On input contains the unresolved props, on output contains the resolved props.</param>
		/// <param name="requestedProps">- Requested props.</param>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResolveDateHeaderAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Resolution order: the area's own appearance, then the page body and document
			// appearances, then hard defaults. MergeData only fills properties still requested, so
			// the earliest source wins.
			if ( this.HasDateHeaderAreaAppearance )
				this.DateHeaderAreaAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor ) && 
				((AppearancePropFlags.BackColor & requestedProps ) != 0 ) )
			{
				appearance.BackColor = System.Drawing.SystemColors.Control;
				// Each default clears its flag from requestedProps, so callers can tell which
				// properties have been resolved.
				requestedProps = requestedProps & ~(AppearancePropFlags.BackColor );
			}			

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName ) && 
				((AppearancePropFlags.FontName & requestedProps ) != 0 ) )
			{
				appearance.FontData.Name = "Tahoma";
				requestedProps = requestedProps & ~(AppearancePropFlags.FontName );
			}

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints ) && 
				((AppearancePropFlags.FontSizeInPoints & requestedProps ) != 0 ) )
			{
				// TriFold and Timeline headers share the page with other content, so their default
				// font is half size: 12 pt against 24 pt.
				if (PrintStyle == SchedulePrintStyle.TriFold || PrintStyle == SchedulePrintStyle.Timeline)
					appearance.FontData.SizeInPoints = 12;
				else
					appearance.FontData.SizeInPoints = 24;
				
				requestedProps = requestedProps & ~(AppearancePropFlags.FontSizeInPoints );
			}			
		}

		/// <summary>
		/// Resolves the Date Header Day appearance. 
		/// </summary>
		/// <param name="appearance">Appearance to be resolved. On input contains the unresolved props, on output contains the resolved props.</param>
		/// <param name="requestedProps">- Requested props.</param>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResolveDateHeaderDayAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasDateHeaderDayAppearance )
				this.DateHeaderDayAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName ) && 
				((AppearancePropFlags.FontName & requestedProps ) != 0 ) )
			{
				appearance.FontData.Name = "Tahoma";
				requestedProps = requestedProps & ~(AppearancePropFlags.FontName );
			}

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints ) && 
				((AppearancePropFlags.FontSizeInPoints & requestedProps ) != 0 ) )
			{
				// In TriFold each date header is small, so the default day font is 8 pt instead of
				// 14 pt.
				if (PrintStyle == SchedulePrintStyle.TriFold)
					appearance.FontData.SizeInPoints = 8;
				else
					appearance.FontData.SizeInPoints = 14;
				
				requestedProps = requestedProps & ~(AppearancePropFlags.FontSizeInPoints );
			}	
		}

		/// <summary>
		/// Verifies that no print operation is in progress.
		/// </summary>
		/// <param name="propertyName">The property name.</param>
		private void VerifyNotInPrint(string propertyName)
		{
			// Layout state built in PrintManager.BeginPrint would no longer match the settings, so
			// changes are refused until the print ends.
			if (this.isPrintInProgress)
			{
				throw new System.InvalidOperationException(String.Format("The '{0}' property may not be changed while a print operation is in progress.", propertyName ) );
			}
		}

		private void VerifyEnumPropertyIsValid(Type enumType, int value)
		{
			// Enum.IsDefined checks only for exact members, so combined flag values are rejected
			// too.
			if (!Enum.IsDefined(enumType, value))
			{
				throw new InvalidEnumArgumentException("value", value, enumType);
			}
		}

		/// <summary>
		/// Creates an appearance and sets the appearance holders form/propchange listener.
		/// </summary>
		/// <param name="appearanceHolder"></param> 
		private void CreateAppearanceHolder( ref AppearanceHolder appearanceHolder )
		{
			if (appearanceHolder == null)
			{
				appearanceHolder = new AppearanceHolder( );
				// The holder is subscribed so that changes to its appearance reach
				// OnSubObjectPropChanged. DisposeAppearanceHolder removes the subscription.
				appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		/// <summary>
		/// Sets the specified appearance to be part of the poster
		/// </summary>
		/// <param name="appearanceHolder"></param>
		/// <param name="value"></param>
		private void SetAppearanceHolder( ref AppearanceHolder appearanceHolder, AppearanceBase value )
		{
			// The appearance is replaced unless the holder already holds exactly this appearance.
			// Assigning null over an existing appearance therefore still clears it.
			if ( null == appearanceHolder ||
				!appearanceHolder.HasAppearance ||
				value != appearanceHolder.Appearance )
			{
				if (appearanceHolder == null)
					this.CreateAppearanceHolder( ref appearanceHolder );

				appearanceHolder.Appearance = value;
			}
		}

		/// <summary>
		/// Initializes the print settings for the DayView control prior to being passed to user's InitializeDayView() event.
		/// </summary>
		/// <param name="control">The DayView control.</param>
		/// <param name="beforeInitializeEvent">Whether this method was called before or after the InitializeDayView() event was fired..</param>
		private void InitializePrintSettings(UltraDayView control, bool beforeInitializeEvent)
		{
			// Only the border is set before the template and the user event, so both of them may
			// override it.
			if (beforeInitializeEvent)
			{
				control.BorderStyle = UIElementBorderStyle.Solid;
				return;
			}

			// Day must be set to None - otherwise user may not notice that some days are not visible.
			control.ColumnScrolling = DayViewColumnScrolling.None;
			control.ScrollbarVisible = false;
			// Do not display time slots that do not fit allowing for dynamic resizing (which won't happen anyway in printing).
			control.MinimumVisibleTimeSlots = 0;
		}

		/// <summary>
		/// Initializes the print settings for the WeekView control prior to being passed to user's InitializeWeekView() event.
		/// </summary>
		/// <param name="control">The WeekView control.</param>
		/// <param name="beforeInitializeEvent">Whether this method was called before or after the InitializeWeekView() event was fired.</param>
		private void InitializePrintSettings(UltraWeekView control, bool beforeInitializeEvent)
		{
			if (beforeInitializeEvent)
			{
				control.BorderStyle = UIElementBorderStyle.Solid;
				return;
			}

			control.ScrollbarVisible = false;
			control.OwnerNavigationStyle = OwnerNavigationStyle.None;
			// Outside a Weekly print, the week view shows all owners merged into one, since only
			// one fits in its section.
			if (this.PrintStyle != SchedulePrintStyle.Weekly)
			{
				control.OwnerDisplayStyle = OwnerDisplayStyle.Merged;
				control.MaximumOwnersInView = 1;
			}

		}

		/// <summary>
		/// Initializes the print settings for the Month View Single control prior to being passed to user's InitializeMonthViewSingle() event.
		/// </summary>
		/// <param name="control">The Month View Single control.</param>
		/// <param name="beforeInitializeEvent">Whether this method was called before or after the InitializeMonthViewSingle() event was fired.</param>
		private void InitializePrintSettings(UltraMonthViewSingle control, bool beforeInitializeEvent)
		{
			if (beforeInitializeEvent)
			{
				control.BorderStyle = UIElementBorderStyle.Solid;
				return;
			}

			control.ScrollbarVisible = false;
			control.OwnerNavigationStyle = OwnerNavigationStyle.None;
			// This runs after the template copy and the user event, so the resolved weekend
			// compression always decides the final weekend style.
			control.WeekendDisplayStyle = this.CompressWeekendsResolved 
				? WeekendDisplayStyleEnum.Compressed 
				: WeekendDisplayStyleEnum.Full;

			switch (this.PrintStyle)
			{
				case SchedulePrintStyle.Monthly:
					// A Monthly print keeps the owner settings taken from the template or the user
					// event.
					break; // don't need to do anything.
				case SchedulePrintStyle.Weekly:
						// MonthViewSingle can support two weeks, but we don't.
					control.VisibleWeeks = 1;
					break;
				default:
					control.OwnerDisplayStyle = OwnerDisplayStyle.Merged;
					control.MaximumOwnersInView = 1;
					break;

			}
				
		}

		/// <summary>
		/// Initializes the print settings for the Month View Multi control prior to being passed to user's InitializeMonthViewMulti() or InitializeDateHeaderMonthViewMulti() events.
		/// </summary>
		/// <param name="control">The Month View Multi control.</param>
		/// <param name="beforeInitializeEvent">Whether this method was called before or after the InitializeMonthViewMulti() or 
		///		InitializeDateHeaderMonthViewMulti() events were fired.</param>
		private void InitializePrintSettings(UltraMonthViewMulti control, bool beforeInitializeEvent)
		{
			// The same control type serves both the date header calendar and the ordinary
			// multi-month view. The print manager tells them apart.
			bool isDateHeaderMonthViewMulti = this.PrintManager.IsDateHeaderMonthViewMulti(control);

			if (beforeInitializeEvent)
			{
				control.BorderStyleMonthHeader = UIElementBorderStyle.None;

				if (isDateHeaderMonthViewMulti)
				{
					control.BorderStyle = UIElementBorderStyle.None;
					// Two months side by side, with a small transparent font, fit the compact date
					// header strip.
					control.MonthDimensions = new Size(2, 1);
					control.AllowWeekSelection = false;
					control.Appearance.FontData.Name = "Tahoma";
					control.Appearance.FontData.SizeInPoints = 6;
					control.BorderStyle = UIElementBorderStyle.None;
					control.BorderStyleMonthHeader = UIElementBorderStyle.None;
					control.MinimumDaySize = new Size(18, 0);
					control.MonthHeaderPadding = Size.Empty;
					control.MonthPadding = new Size(5, 0);
					control.UseOsThemes = DefaultableBoolean.False;
					control.TrailingDaysVisible = false;
					control.BackColor = Color.Transparent;
					control.Appearance.BackColorAlpha = Alpha.Transparent;
				}
			}

			// Hide the month and year scroll buttons.
			control.MonthScrollButtonsVisible = DefaultableBoolean.False;
			control.YearScrollButtonsVisible = DefaultableBoolean.False;
		}

		/// <summary>
		/// Initializes the print settings for the Timeline View control prior to being passed to user's <see cref="InitializeTimelineView"/> event.
		/// </summary>
		/// <param name="control">The <see cref="UltraTimelineView"/> control.</param>
		/// <param name="beforeInitializeEvent">Whether this method was called before or after the InitializeTimelineView() event was fired..</param>
		private void InitializePrintSettings(UltraTimelineView control, bool beforeInitializeEvent)
		{
			// Hide date navigation buttons.
			// 
			Infragistics.Win.UltraWinSchedule.DateTimeIntervalsCollection additionalIntervals = control.AdditionalIntervals;
			// These settings run both before and after the user event, since the method ignores
			// beforeInitializeEvent.
			foreach ( Infragistics.Win.UltraWinSchedule.DateTimeInterval adInterval in additionalIntervals )
				adInterval.DateNavigationButtonVisibility = Infragistics.Win.UltraWinSchedule.TimelineViewDateNavigationButtonVisibility.Hide;

			// Hide column and owner scrollbars.
			// 
			control.ColumnScrollBarVisibility = TimelineViewColumnScrollBarVisibility.Hide;
			control.OwnerScrollBarVisibility = TimelineViewOwnerScrollBarVisibility.Hide;

			control.ActivityScrollButtonVisibility = TimelineViewActivityScrollButtonVisibility.Hide;
		}

		/// <summary>
		/// Copies all relevant settings from the source day view to the destination day view.
		/// </summary>
		/// <param name="source">The day view to copy settings from</param>
		/// <param name="destination">The day view to copy settings to</param>
		private static void CopyProperties(UltraDayView source, UltraDayView destination)
		{
			destination.AdditionalTimeZoneLabel = source.AdditionalTimeZoneLabel;
			destination.AdditionalTimeZoneUtcOffset = source.AdditionalTimeZoneUtcOffset;
			destination.AdditionalTimeZoneVisible = source.AdditionalTimeZoneVisible;
			destination.AppointmentShadowVisible = source.AppointmentShadowVisible;
			destination.BorderStyle = source.BorderStyle;			
			destination.CurrentTimeIndicatorVisible = source.CurrentTimeIndicatorVisible;						
			destination.CurrentTimeZoneLabel = source.CurrentTimeZoneLabel;								
			destination.DayTextFormat = source.DayTextFormat;
			destination.GroupingStyle = source.GroupingStyle;			
			destination.HideTimeSlotDescriptorArea = source.HideTimeSlotDescriptorArea;
			destination.IdleTimeBarColor = source.IdleTimeBarColor;
			destination.PreferredInViewColumnCount = source.PreferredInViewColumnCount;
			destination.PreferredInViewGroupCount = source.PreferredInViewGroupCount;
			destination.ShowEditorButtons = source.ShowEditorButtons;
			destination.ShowOwnerHeader = source.ShowOwnerHeader;
			destination.TimeSlotDescriptorLabelStyle = source.TimeSlotDescriptorLabelStyle;			
			destination.TimeSlotInterval = source.TimeSlotInterval;
			// The editor references are copied as references, so the print control shares the
			// template's editor instances.
			destination.AppointmentEditorComponent = source.AppointmentEditorComponent;
			destination.AppointmentEditor = source.AppointmentEditor;
			
			destination.MinimumColumnWidth = source.MinimumColumnWidth;

			// Use the clone method instead of copying calendar appearance or view appearance.
			// This is because if the source control has UseOsThemes set to true then 
			// its appearance will contain the theme appearance and if we copy that
			// form the view appearance then we will be flattening the theme appearance.
			//
			if (source.Appearances.Count > 0)
				destination.Appearances.CloneAndAppendContents(source.Appearances);		

			if (source.HasAllDayEventAreaAppearance)
				MergeAppearance(source.AllDayEventAreaAppearance, destination.AllDayEventAreaAppearance);
			if (source.HasAppearance)
				MergeAppearance(source.Appearance, destination.Appearance);
			if (source.HasNonWorkingHourTimeSlotAppearance)
				MergeAppearance(source.NonWorkingHourTimeSlotAppearance, destination.NonWorkingHourTimeSlotAppearance);
			if (source.HasTimeSlotDescriptorAppearance)
				MergeAppearance(source.TimeSlotDescriptorAppearance, destination.TimeSlotDescriptorAppearance);
			if (source.HasWorkingHourTimeSlotAppearance)
				MergeAppearance(source.WorkingHourTimeSlotAppearance, destination.WorkingHourTimeSlotAppearance);

		}

		/// <summary>
		/// Copies all relevant settings from the source week view to the destination week view.
		/// </summary>
		/// <param name="source">The week view to copy settings from</param>
		/// <param name="destination">The week view to copy settings to</param>
		private static void CopyProperties(UltraWeekView source, UltraWeekView destination)
		{
			destination.ActivityDisplayStyle = source.ActivityDisplayStyle;			

			// Use the clone method instead of copying calendar appearance or view appearance.
			// This is because if the source control has UseOsThemes set to true then 
			// its appearance will contain the theme appearance and if we copy that
			// form the view appearance then we will be flattening the theme appearance.
			//
			if (source.HasAppearance)
				MergeAppearance(source.Appearance, destination.Appearance);			
			if (source.Appearances.Count > 0)
				destination.Appearances.CloneAndAppendContents(source.Appearances);
			
			destination.AppointmentEditor = source.AppointmentEditor;
			destination.AppointmentEditorComponent = source.AppointmentEditorComponent;
			destination.AppointmentEndTimeVisible = source.AppointmentEndTimeVisible;
			destination.BorderStyle = source.BorderStyle;
			destination.BorderStyleDay = source.BorderStyleDay;
			destination.BorderStyleDayHeader = source.BorderStyleDayHeader;
			destination.DayDisplayStyle = source.DayDisplayStyle;
			destination.NoteEditor = source.NoteEditor;
			destination.NoteEditorComponent = source.NoteEditorComponent;
			destination.ShowEditorButtons = source.ShowEditorButtons;
			destination.TimeDisplayStyle = source.TimeDisplayStyle;
			// Owner settings are copied here, but InitializePrintSettings later forces a single
			// merged owner in every print style except Weekly.
			destination.MaximumOwnersInView = source.MaximumOwnersInView;
			destination.OwnerDisplayStyle = source.OwnerDisplayStyle;
			destination.ShowOwnerHeader = source.ShowOwnerHeader;

		}

		/// <summary>
		/// Copies all relevant settings from the source MonthViewSingle to the destination MonthViewSingle.
		/// </summary>
		/// <param name="source">The MonthViewSingle which will be used as the source of all the settings which are needed to be copied.</param>
		/// <param name="destination">The MonthViewSingle which will be used as the destination of all the settings to be copied.</param>
		private static void CopyProperties(UltraMonthViewSingle source, UltraMonthViewSingle destination)
		{
			// Use the clone method instead of copying calendar appearance or view appearance.
			// This is because if the source control has UseOsThemes set to true then 
			// its appearance will contain the theme appearance and if we copy that
			// form the view appearance then we will be flattening the theme appearance.
			//
			if (source.HasAppearance)
				MergeAppearance(source.Appearance, destination.Appearance);			
			if (source.Appearances.Count > 0)
				destination.Appearances.CloneAndAppendContents(source.Appearances);
			
			destination.ActivityDisplayStyle = source.ActivityDisplayStyle;			
			destination.AppointmentEditor = source.AppointmentEditor;
			destination.AppointmentEditorComponent = source.AppointmentEditorComponent;
			destination.AppointmentEndTimeVisible = source.AppointmentEndTimeVisible;
			destination.BorderStyle = source.BorderStyle;
			destination.BorderStyleDay = source.BorderStyleDay;
			destination.BorderStyleDayOfWeekHeader = source.BorderStyleDayOfWeekHeader;
			destination.BorderStyleWeekNumber = source.BorderStyleWeekNumber;
			destination.DayDisplayStyle = source.DayDisplayStyle;
			destination.DayOfWeekHeaderDisplayStyle = source.DayOfWeekHeaderDisplayStyle;
			destination.NoteEditor = source.NoteEditor;
			destination.NoteEditorComponent = source.NoteEditorComponent;
			destination.ShowEditorButtons = source.ShowEditorButtons;
			destination.TimeDisplayStyle = source.TimeDisplayStyle;
			// The template's weekend style is copied, but InitializePrintSettings later replaces
			// it with the resolved CompressWeekends value.
			destination.WeekendDisplayStyle = source.WeekendDisplayStyle;
			destination.WeekHeaderDisplayStyle = source.WeekHeaderDisplayStyle;
			destination.YearDisplayStyle = source.YearDisplayStyle;
			destination.MaximumOwnersInView = source.MaximumOwnersInView;
			destination.OwnerDisplayStyle = source.OwnerDisplayStyle;
			destination.ShowOwnerHeader = source.ShowOwnerHeader;

		}
		
		/// <summary>
		/// Copies all relevant settings from the source MonthViewMulti to the destination MonthViewMulti.
		/// </summary>
		/// <param name="source">The month view multi to copy settings from</param>
		/// <param name="destination">The month view multi to copy settings to</param>
		private static void CopyProperties(UltraMonthViewMulti source, UltraMonthViewMulti destination)
		{
			// Use the clone method instead of copying calendar appearance or view appearance.
			// This is because if the source control has UseOsThemes set to true then 
			// its appearance will contain the theme appearance and if we copy that
			// form the view appearance then we will be flattening the theme appearance.
			//
			if (source.HasAppearance)
				MergeAppearance(source.Appearance, destination.Appearance);			
			if (source.Appearances.Count > 0)
				destination.Appearances.CloneAndAppendContents(source.Appearances);		

			destination.BorderStyle = source.BorderStyle;
			destination.BorderStyleCalendar = source.BorderStyleCalendar;
			destination.BorderStyleDay = source.BorderStyleDay;
			destination.BorderStyleMonthHeader = source.BorderStyleMonthHeader;
			destination.ButtonStyle = source.ButtonStyle;
			destination.CalendarAlign = source.CalendarAlign;
			destination.DayDisplayStyle = source.DayDisplayStyle;
			destination.DayOfWeekCaptionStyle = source.DayOfWeekCaptionStyle;
			destination.DayOfWeekDisplayStyle = source.DayOfWeekDisplayStyle;
			destination.MinimumDaySize = source.MinimumDaySize;
			destination.MonthHeaderCaptionStyle = source.MonthHeaderCaptionStyle;
			destination.MonthHeaderPadding = source.MonthHeaderPadding;
			destination.MonthHeadersVisible = source.MonthHeadersVisible;
			destination.MonthOrientation = source.MonthOrientation;
			destination.MonthPadding = source.MonthPadding;
			destination.OverrideFontSettings = source.OverrideFontSettings;
			destination.PlaceHoldersVisible = source.PlaceHoldersVisible;
			destination.TrailingDaysVisible = source.TrailingDaysVisible;
			destination.UseAlternateMonthAppearances = source.UseAlternateMonthAppearances;
			destination.WeekNumbersVisible = source.WeekNumbersVisible;

		}

		/// <summary>
		/// Copies all relevant settings from the source TimelineView to the destination TimelineView.
		/// </summary>
		/// <param name="source">The source control to copy from.</param>
		/// <param name="destination">The destination to copy to.</param>
		private static void CopyProperties( UltraTimelineView source, UltraTimelineView destination )
		{
			// Copy the intervals collection.
			// 
			DateTimeInterval primInt = source.PrimaryInterval;
			// The primary interval is cloned, not shared, so print changes such as
			// GetAdjustedPrimaryInterval do not touch the template.
			DateTimeInterval clonedPrimInt = primInt is System.ICloneable ? ((System.ICloneable)primInt).Clone() as DateTimeInterval : null;
			// The clone is bound to the destination before it is assigned as its primary interval.
			clonedPrimInt.SetControl( destination );
			destination.PrimaryInterval = clonedPrimInt;
			foreach ( DateTimeInterval additionalInt in source.AdditionalIntervals )
			{
				// The primary interval has already been copied above, so it is skipped here to
				// avoid adding it twice.
				if ( additionalInt.IsPrimaryInterval )
					continue;

				DateTimeInterval clonedAdditionalInt = additionalInt is System.ICloneable ? ((System.ICloneable)additionalInt).Clone() as DateTimeInterval : null;
				// Intervals that cannot be cloned are skipped rather than shared with the
				// template.
				if ( null == clonedAdditionalInt )
					continue;

				clonedAdditionalInt.SetControl( destination );
				destination.AdditionalIntervals.Add( clonedAdditionalInt );
			}

			// Copy all the appearances.
			// 
			if ( source.HasAppearance )
				MergeAppearance( source.Appearance, destination.Appearance );

			if ( source.HasActiveOwnerHeaderAppearance )
				MergeAppearance( source.ActiveOwnerHeaderAppearance, destination.ActiveOwnerHeaderAppearance );
				
			if ( source.HasColumnHeaderAppearance )
				MergeAppearance( source.ColumnHeaderAppearance, destination.ColumnHeaderAppearance );

			if ( source.HasNonWorkingHourAppearance )
				MergeAppearance( source.NonWorkingHourAppearance, destination.NonWorkingHourAppearance );
				
			if ( source.HasOwnerHeaderAppearance )
				MergeAppearance( source.OwnerHeaderAppearance, destination.OwnerHeaderAppearance );

			if ( source.HasSelectedDateTimeRangeAppearance )
				MergeAppearance( source.SelectedDateTimeRangeAppearance, destination.SelectedDateTimeRangeAppearance );

			if ( source.HasWorkingHourAppearance )
				MergeAppearance( source.WorkingHourAppearance, destination.WorkingHourAppearance );		
	
			// Copy all the non appearance properties.
			// 
			destination.AlignActivityWithPrimaryInterval = source.AlignActivityWithPrimaryInterval;
			destination.AppointmentDisplaySettings.InitializeFrom( source.AppointmentDisplaySettings );
			destination.AppointmentEditor = source.AppointmentEditor;
			destination.AppointmentEditorComponent = source.AppointmentEditorComponent;
			destination.AppointmentVisibility = source.AppointmentVisibility;
			destination.ColumnHeaderImageSize = source.ColumnHeaderImageSize;
			destination.ColumnHeaderImageVisible = source.ColumnHeaderImageVisible;
			destination.ColumnWidth = source.ColumnWidth;
			destination.HolidayVisibility = source.HolidayVisibility;
			destination.MaximumOwnersInView = source.MaximumOwnersInView;
			destination.MinimumActivityDuration = source.MinimumActivityDuration;
			destination.OwnerGroupingStyle = source.OwnerGroupingStyle;
			destination.OwnerHeaderImageSize = source.OwnerHeaderImageSize;
			destination.OwnerHeaderImageVisible = source.OwnerHeaderImageVisible;
			destination.OwnerHeadersVisible = source.OwnerHeadersVisible;
			destination.OwnerHeaderTextOrientation = source.OwnerHeaderTextOrientation;
			destination.UseOsThemes = source.UseOsThemes;
			destination.UseFlatMode = source.UseFlatMode;

			// Make sure the destination view displays appointment at the same scroll location as the source view.
			// 
			destination.ScrollManager.VScrollBarInfo.Value = source.ScrollManager.VScrollBarInfo.Value;
		}

		/// <summary>
		/// Validate the value for StartTime and EndTime,
		/// </summary>
		/// <param name="timeSpan"></param>
		private static void ValidateTime(TimeSpan timeSpan)
		{
			TimeSpan min = UltraSchedulePrintDocument.MinTimeAllowed;
			TimeSpan max = UltraSchedulePrintDocument.MaxTimeAllowed;

			// Both ends are inclusive. For example, 24:00 is accepted and 24:01 throws
			// ArgumentOutOfRangeException.
			if (timeSpan < min || timeSpan > max)
				throw new System.ArgumentOutOfRangeException("value",timeSpan, string.Format("The time must be between '{0}' and '{1}'", min, max) );
		}

		/// <summary>
		/// Merges all valid appearenace from one appearance to the other.
		/// </summary>
		/// <param name="source">Source appearance.</param>
		/// <param name="destination">Destination appearance.</param>
		private static void MergeAppearance(AppearanceBase source, AppearanceBase destination)
		{
			// An appearance with no render properties set is skipped without walking every flag.
			if (!source.HasPropertyBeenSet(AppearancePropFlags.AllRenderFlags))
				return;

			// Every enum value is visited, including combined ones such as AllRenderFlags. Those
			// fall outside the switch and do nothing.
			Array propFlagsArray = Enum.GetValues(typeof(AppearancePropFlags));

			foreach (object appearanceProp in propFlagsArray)
				MergeAppearanceHelper(source, destination, (AppearancePropFlags)appearanceProp); 
		}

		/// <summary>
		/// Merges the appearance value specified with the propId in to the targetAppearance.
		/// </summary>
		/// <param name="source">The source value.</param>
		/// <param name="target">The target appearance holder</param>
		/// <param name="propId">The property id.</param>
		private static void MergeAppearanceHelper(AppearanceBase source, AppearanceBase target, AppearancePropFlags propId)
		{
			// Unset properties are not copied, so a destination default is never overwritten by a
			// source that has no value.
			if (!source.HasPropertyBeenSet(propId))
				return;
	
			switch (propId)
			{
			case AppearancePropFlags.BackColor:
				target.BackColor = source.BackColor;
				break;

			case AppearancePropFlags.BackColorDisabled:
				target.BackColorDisabled = source.BackColorDisabled;
				break;

			case AppearancePropFlags.BackColor2:					
				target.BackColor2 = source.BackColor2;
				break;

			case AppearancePropFlags.BackColorDisabled2:
				target.BackColorDisabled2 = source.BackColorDisabled2;
				break;

			case AppearancePropFlags.BackColorAlpha:
				target.BackColorAlpha = source.BackColorAlpha;
				break;

			case AppearancePropFlags.BackHatchStyle:
				target.BackHatchStyle = source.BackHatchStyle;
				break;

			case AppearancePropFlags.BackGradientStyle:
				target.BackGradientStyle = source.BackGradientStyle;
				break;

			case AppearancePropFlags.BackGradientAlignment:
				target.BackGradientAlignment = source.BackGradientAlignment;
				break;

			case AppearancePropFlags.ForeColor:
				target.ForeColor = source.ForeColor;
				break;

			case AppearancePropFlags.ForeColorDisabled:
				target.ForeColorDisabled = source.ForeColorDisabled;
				break;

			case AppearancePropFlags.ForegroundAlpha:
				target.ForegroundAlpha = source.ForegroundAlpha;
				break;

			case AppearancePropFlags.BorderColor:
				target.BorderColor = source.BorderColor;
				break;

			case AppearancePropFlags.BorderColor3DBase:
				target.BorderColor3DBase = source.BorderColor3DBase;
				break;

			case AppearancePropFlags.BorderAlpha:
				target.BorderAlpha = source.BorderAlpha;
				break;

			case AppearancePropFlags.TextHAlign:
				target.TextHAlign = source.TextHAlign;
				break;

			case AppearancePropFlags.TextVAlign:
				target.TextVAlign = source.TextVAlign;
				break;

			case AppearancePropFlags.TextTrimming:
				target.TextTrimming = source.TextTrimming;
				break;

			case AppearancePropFlags.ImageHAlign:
				target.ImageHAlign = source.ImageHAlign;
				break;

			case AppearancePropFlags.ImageVAlign:
				target.ImageVAlign = source.ImageVAlign;
				break;

			case AppearancePropFlags.Image:
				target.Image = source.Image;
				break;

			case AppearancePropFlags.ImageAlpha:
				target.ImageAlpha = source.ImageAlpha;
				break;

			case AppearancePropFlags.ImageBackgroundAlpha:
				target.ImageBackgroundAlpha = source.ImageBackgroundAlpha;
				break;

			case AppearancePropFlags.ImageBackground:
				target.ImageBackground = source.ImageBackground;
				break;

			case AppearancePropFlags.ImageBackgroundOrigin:
				target.ImageBackgroundOrigin = source.ImageBackgroundOrigin;
				break;

			case AppearancePropFlags.ImageBackgroundStyle:
				target.ImageBackgroundStyle = source.ImageBackgroundStyle;
				break;

			case AppearancePropFlags.AlphaLevel:
				target.AlphaLevel = source.AlphaLevel;
				break;

			case AppearancePropFlags.Cursor:
				target.Cursor = source.Cursor;
				break;
							    
			case AppearancePropFlags.FontName:
				target.FontData.Name = source.FontData.Name;
				break;

			case AppearancePropFlags.FontSizeInPoints:
				target.FontData.SizeInPoints = source.FontData.SizeInPoints;
				break;

			case AppearancePropFlags.FontBold:
				target.FontData.Bold = source.FontData.Bold;
				break;

			case AppearancePropFlags.FontItalic:
				target.FontData.Italic = source.FontData.Italic;
				break;

			case AppearancePropFlags.FontStrikeout:
				target.FontData.Strikeout = source.FontData.Strikeout;
				break;

			case AppearancePropFlags.FontUnderline:
				target.FontData.Underline = source.FontData.Underline;
				break; 

			case AppearancePropFlags.ThemedElementAlpha:
				target.ThemedElementAlpha = source.ThemedElementAlpha;
				break;

			case AppearancePropFlags.ImageBackgroundDisabled:
				target.ImageBackgroundDisabled = source.ImageBackgroundDisabled;
				break;

			case AppearancePropFlags.ImageBackgroundStretchMargins:
				target.ImageBackgroundStretchMargins = source.ImageBackgroundStretchMargins;
				break;
			} 
		}
		//Here the startTime and endTime contain the TimeSpan min value(when the starttime and endtime are not set by the user), 
		//should return the logical day's start time and end time,
		//otherwise, return the value the user set
		private System.TimeSpan CalculateStartEndTimeHelper(bool isStartTime, bool allowLogicalDayAdjustments)
		{
			TimeSpan result;
			
			// If either time is set, both raw values are used, so an unset one counts as 0:00.
			// EndTime's getter then raises a 0:00 end to the start.
			if (this.StartTime != UltraSchedulePrintDocument.TimeDefault ||
				this.EndTime != UltraSchedulePrintDocument.TimeDefault)
			{
				result = isStartTime ? this.StartTime : this.EndTime;
			}
			else			
			{
				// When neither time is set, the range spans the earliest start and latest end of
				// the visible working days.
				result = isStartTime
						? this.GetEarliestWorkingTime() 
						: this.GetLatestWorkingTime();
			}

			// Using new day view time slots pane, it isn't possible to display full 24 hours.
			// For now, we will display the last 24 hours at max.
			if (result > MaxDayViewTimeSlotTime)
				result = MaxDayViewTimeSlotTime;

			// Only make adjustments such as logical day adjustments if allowed.
			// 
			if (allowLogicalDayAdjustments)
			{				

				// If the logical day is in effect, adjust the start and end time.
				// Notice the use of the minute constants to ensure proper comparison
				// with times such as 0:00 versus 1:30.
				if (null != this.CalendarInfo && this.CalendarInfo.IsLogicalDayDifferent)
				{
					// The other end of the range is recomputed without logical day adjustments.
					// This keeps the recursion one level deep.
					TimeSpan defaultStartTime = isStartTime ? result : this.CalculateStartEndTimeHelper(true, false);
					TimeSpan defaultEndTime   = !isStartTime ? result : this.CalculateStartEndTimeHelper(false, false);
					
					TimeSpan offset = this.CalendarInfo.LogicalDayOffset;
					DateTime logicalDayMorning, logicalDayEvening;

					// Adjust for late night stuff.
					// Don't factor date stuff in yet--only time.
					DateTime baseDateTime = new DateTime(2000, 1, 1);			
					this.CalendarInfo.GetLogicalDayExtent(baseDateTime, out logicalDayMorning, out logicalDayEvening, true);
					
					// Times are compared as one-minute slot indexes measured from the logical day
					// offset, so a time past midnight ranks after a late evening time.
					int logicalDayMorningIndex = Infragistics.Win.UltraWinSchedule.Printing.PrintManager.GetTimeSlotIndex(TimeSlotInterval.OneMinute, logicalDayEvening.TimeOfDay, offset);
					int defaultStartTimeIndex  = Infragistics.Win.UltraWinSchedule.Printing.PrintManager.GetTimeSlotIndex(TimeSlotInterval.OneMinute, defaultStartTime, offset);
					int defaultEndTimeIndex =  Infragistics.Win.UltraWinSchedule.Printing.PrintManager.GetTimeSlotIndex(TimeSlotInterval.OneMinute, defaultEndTime, offset);
				
					// The logicalDayEvening should represent the insertion point (like a string index).
					// Thus, add a minute to account for this truth.
					logicalDayEvening = logicalDayEvening.AddMinutes(1);

					// Both ends fall after the logical day boundary, so the result is pulled to
					// the logical day's morning or evening edge.
					if ((defaultStartTimeIndex > logicalDayMorningIndex) && (defaultEndTimeIndex > logicalDayMorningIndex))
					{
						if(logicalDayMorning.TimeOfDay > defaultStartTime && logicalDayEvening.TimeOfDay < defaultEndTime)				
							result = isStartTime ? logicalDayMorning.TimeOfDay : logicalDayEvening.TimeOfDay;
						else if(logicalDayEvening.TimeOfDay < defaultStartTime && logicalDayEvening.TimeOfDay < defaultEndTime)
							result = logicalDayEvening.TimeOfDay;
						else if(logicalDayMorning.TimeOfDay > defaultStartTime && logicalDayMorning.TimeOfDay > defaultEndTime)
							result = logicalDayMorning.TimeOfDay;
						else if (logicalDayEvening.TimeOfDay > defaultStartTime || logicalDayMorning.TimeOfDay > defaultEndTime)
							result = logicalDayEvening.TimeOfDay;
						else
							result = logicalDayMorning.TimeOfDay;
					}
					else if (defaultStartTimeIndex > logicalDayMorningIndex)
					{
						result = isStartTime ? logicalDayMorning.TimeOfDay : defaultEndTime;
					}
					else if (defaultEndTimeIndex > logicalDayMorningIndex)
					{
						result = isStartTime ? defaultStartTime : logicalDayEvening.TimeOfDay;
					}
					else 
					{	
						// Neither end falls after the boundary. An end that ranks after the start
						// keeps both defaults; otherwise the start moves to the logical morning.
						result = defaultEndTimeIndex > defaultStartTimeIndex
							? (isStartTime ? defaultStartTime : defaultEndTime)
							: (isStartTime ? logicalDayMorning.TimeOfDay : defaultEndTime);
					}
				}	
			}

			return result;
		}

		/// <summary>
		/// Returns a template control to use for generating a place holder image for the specified placeholder type.
		/// </summary>
		/// <param name="placeHolderType"></param>
		/// <returns></returns>
		internal UltraScheduleControlBase GetPlaceHolderControl(SchedulePlaceHolderType placeHolderType)
		{
			switch (placeHolderType)
			{
				case SchedulePlaceHolderType.DayView:
					return this.PrintManager.DayView;
				case SchedulePlaceHolderType.WeekView:
					return this.PrintManager.WeekView;
				case SchedulePlaceHolderType.MonthViewSingle:
					return this.PrintManager.MonthViewSingle;
				case SchedulePlaceHolderType.MonthViewMulti:
					return this.PrintManager.MonthViewMulti;
				case SchedulePlaceHolderType.MonthViewMultiDateHeader:
					return this.PrintManager.MonthViewMultiDateHeader;
				case SchedulePlaceHolderType.TimelineView:
					return this.PrintManager.TimelineView;
			}

			// An unhandled place holder type returns null in release builds.
			Debug.Fail("Unexpected 'SchedulePlaceHolderType' in 'GetPlaceHolderControl'.");

			return null;
		}

		/// <summary>
		/// Gets the graphics object to use for measurements.
		/// </summary>
		/// <returns>Returns the graphics object to use for measurements.</returns>
		internal Graphics GetMeasurementGraphics()
		{
			// Outside a print, the PrintManager property creates a new manager, which is only
			// released at the next print end.
			Debug.Assert(null != this.printManager, "'MeasurementGraphics' requested outside a print operation.");
			return this.PrintManager.GetMeasurementGraphics();
		}

		/// <summary>
		/// Determines if the day of week should be included in print. The first overload considers the
		/// ExlcudeNonWorkingDays flag where the second one does not.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		internal bool IsDayOfWeekVisible(DayOfWeek dayOfWeek)
		{
			return this.IsDayOfWeekVisible(dayOfWeek, null);
		}

		/// <summary>
		/// Determines if the day of week should be included in print. The first overload considers the
		/// ExlcudeNonWorkingDays flag where the second one does not.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <param name="control"></param>
		/// <returns></returns>
		internal bool IsDayOfWeekVisible(DayOfWeek dayOfWeek, UltraScheduleControlBase control)
		{
			// The date header calendar shows every visible day, ignoring ExcludeNonWorkingDays.
			if (!this.PrintManager.IsDateHeaderMonthViewMulti(control as UltraMonthViewMulti))
			{
				// A missing day entry is treated as hidden. When ExcludeNonWorkingDays is on,
				// non-working days are hidden.
				if (null == dayOfWeek || this.excludeNonWorkingDays && !dayOfWeek.IsWorkDay)
					return false;
			}

			return dayOfWeek.Visible;
		}

		/// <summary>
		/// Determines if the day of week should be included in print. The first overload considers the
		/// ExlcudeNonWorkingDays flag where the second one does not.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		internal bool IsDayOfWeekVisible(System.DayOfWeek dayOfWeek)
		{
			return this.IsDayOfWeekVisible(dayOfWeek, null);
		}

		/// <summary>
		/// Determines if the day of week should be included in print. The first overload considers the
		/// ExlcudeNonWorkingDays flag where the second one does not.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <param name="control"></param>
		/// <returns></returns>
		internal bool IsDayOfWeekVisible(System.DayOfWeek dayOfWeek, UltraScheduleControlBase control)
		{
			// This goes through CalendarInfo's getter, which creates a default CalendarInfo if
			// none exists.
			return this.IsDayOfWeekVisible(this.CalendarInfo.DaysOfWeek[dayOfWeek], control);
		}

		internal TimeSpan GetEarliestWorkingTime()
		{
			TimeSpan current = UltraSchedulePrintDocument.MaxTimeAllowed;
			UltraCalendarInfo calendarInfo = this.CalendarInfo;

			// If everything is an exception day
			bool found = false;				
			// Initialize to a large number.				
			int minIndex = int.MaxValue;

			// Offset exists to account for the logical day.
			TimeSpan offset = calendarInfo.LogicalDayOffset;

			// Each working, visible day competes, and the earliest start wins by slot index. For
			// example, with the offset at 0, work days starting at 9:00 and 8:30 give 8:30.
			foreach (DayOfWeek dayOfWeek in calendarInfo.DaysOfWeek)			
			{					
				// If the day is a working day and it is initially visible.					
				if(dayOfWeek.IsWorkDay && this.IsDayOfWeekVisible(dayOfWeek))
				{						
					found = true;						
					TimeSpan candidateCurrent = dayOfWeek.WorkDayStartTime.TimeOfDay;						
					
					int candidateIndex = Infragistics.Win.UltraWinSchedule.Printing.PrintManager.GetTimeSlotIndex(TimeSlotInterval.OneMinute,
						candidateCurrent, offset);
						
					if (candidateIndex < minIndex)
					{							
						minIndex = candidateIndex;
						current = candidateCurrent;
					}					
				}
			}

			// With no visible working day, 7:00 is used.
			return found ? current 
				: UltraSchedulePrintDocument.OutlookStartTimeDefault;

		}

		internal TimeSpan GetLatestWorkingTime()
		{
			TimeSpan current = UltraSchedulePrintDocument.MinTimeAllowed;

			UltraCalendarInfo calendarInfo = this.CalendarInfo;

			// If everything is an exception day
			bool found = false;				
			// Initialize to a small number.				
			int maxIndex = int.MinValue;

			// Offset exists to account for the logical day.
			TimeSpan offset = calendarInfo.LogicalDayOffset;

			foreach (DayOfWeek dayOfWeek in calendarInfo.DaysOfWeek)			
			{					
				// If the day is a working day and it is initially visible.					
				if(dayOfWeek.IsWorkDay && this.IsDayOfWeekVisible(dayOfWeek))
				{						
					found = true;						
					TimeSpan candidateCurrent = dayOfWeek.WorkDayEndTime.TimeOfDay;						
					
					int candidateIndex = Infragistics.Win.UltraWinSchedule.Printing.PrintManager.GetTimeSlotIndex(TimeSlotInterval.OneMinute,
						candidateCurrent, offset);
						
					// The latest end by slot index wins. For example, ends of 17:00 and 18:30 give
					// 18:30.
					if (candidateIndex > maxIndex)
					{							
						maxIndex = candidateIndex;
						current = candidateCurrent;
					}					
				}
			}
			
			// With no visible working day, 19:00 is used.
			return found ? current 
				: UltraSchedulePrintDocument.OutlookEndTimeDefault;

		}

		internal DateHeaderInfo GetDateHeaderInfo(DateHeaderSection section)
		{
			switch (section)
			{
				case DateHeaderSection.Daily:
					break;
				case DateHeaderSection.Weekly:
					return this.PrintManager.DateHeaderInfoWeekly;
				case DateHeaderSection.Monthly:
					// A Weekly print formats its month header with the weekly format.
					return this.PrintStyle == SchedulePrintStyle.Weekly
						? this.PrintManager.DateHeaderInfoWeekly
						: this.PrintManager.DateHeaderInfoMonthly;
				case DateHeaderSection.Yearly:
					return this.PrintManager.DateHeaderInfoYearly;
				case DateHeaderSection.CalendarDetails:
					return this.PrintManager.DateHeaderInfoCalendarDetails;
				case DateHeaderSection.Timeline:
					return this.PrintManager.DateHeaderInfoTimeline;

			}
					
			// A Daily section in a Weekly print also uses the weekly format; every other print
			// style uses the daily format.
			return this.PrintStyle == SchedulePrintStyle.Weekly
				? this.PrintManager.DateHeaderInfoWeekly
				: this.PrintManager.DateHeaderInfoDaily;
		}

		internal void ResolvePageBodyAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The page body appearance is merged before the document appearance, so it takes
			// precedence over the document.
			if (this.PageBody.HasAppearance)
				this.PageBody.Appearance.MergeData(ref appearance, ref requestedProps);

			if (this.HasAppearance)
				this.Appearance.MergeData(ref appearance, ref requestedProps);
		}

		internal int GetNotesSectionWidth(int availableWidth)
		{
			switch (this.PrintStyle)
			{
				case SchedulePrintStyle.Monthly:
				case SchedulePrintStyle.Yearly:
					// Worked example for a width of 900: Monthly and Yearly get 225, Weekly gets
					// 300 over two pages or 200 on one, and a one-page Daily print gets 300.
					return availableWidth / 4;
				case SchedulePrintStyle.Weekly:
					return this.PrintManager.PagesInLogicalPage == 2 
						? availableWidth / 3 
						: (int)(availableWidth / 4.5);
				case SchedulePrintStyle.Daily:
					if (this.PrintManager.PagesInLogicalPage == 1)
						return availableWidth / 3;
					// In a two-page Daily print, page 1 has no notes and page 2 is all notes.
					return this.PrintManager.PageInProgress == 1 ? 0 : availableWidth;
				default:
					// Any other print style gets a quarter of the width.
					return availableWidth /= 4;
			}
		}

		/// <summary>
		/// Resolves the notes area which appears when <see cref="UltraScheduleInfo"/> is printed <see cref="UltraSchedulePrintDocument"/>.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		internal void ResolveNotesAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasNotesAreaAppearance )
				this.NotesAreaAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor ) && 
				((AppearancePropFlags.BorderColor & requestedProps ) != 0 ) )
			{
				appearance.BorderColor = System.Drawing.Color.Black;
				requestedProps = requestedProps & ~(AppearancePropFlags.BorderColor );
			}			

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor ) && 
				((AppearancePropFlags.ForeColor & requestedProps ) != 0 ) )
			{
				appearance.ForeColor = System.Drawing.Color.Black;
				requestedProps = requestedProps & ~(AppearancePropFlags.ForeColor );
			}	
		
			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign ) && 
				((AppearancePropFlags.TextVAlign & requestedProps ) != 0 ) )
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~(AppearancePropFlags.TextVAlign );
			}				

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign ) && 
				((AppearancePropFlags.TextHAlign & requestedProps ) != 0 ) )
			{
				appearance.TextHAlign = HAlign.Center;
				requestedProps = requestedProps & ~(AppearancePropFlags.TextHAlign );
			}															
		}


		/// <summary>
		/// Resolves the cal info notes area appearance which appears when <see cref="UltraSchedulePrintDocument"/> is printed.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
        internal void ResolveCalendarInfoNotesAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasNotesAreaAppearance )
				this.NotesAreaAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);
			
			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor ) && 
				((AppearancePropFlags.BorderColor & requestedProps ) != 0 ) )
			{
				appearance.BorderColor = System.Drawing.Color.Black;
				requestedProps = requestedProps & ~(AppearancePropFlags.BorderColor );
			}			

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor ) && 
				((AppearancePropFlags.ForeColor & requestedProps ) != 0 ) )
			{
				appearance.ForeColor = System.Drawing.Color.Black;
				requestedProps = requestedProps & ~(AppearancePropFlags.ForeColor );
			}			
		}

		/// <summary>
		/// Resolves the note appearance which appears when <see cref="UltraSchedulePrintDocument"/> is printed.
		/// </summary>
		/// <param name="note"></param>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
        internal void ResolveNoteAppearance(Note note, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// A specific note resolves through the look's note appearance. Without one, only the
			// look's general note appearance is merged.
			if (null != note)
				this.CalendarLook.ResolveNoteAppearance( null,note, ref appearance, ref requestedProps, false, false);
			else if ( this.CalendarLook.HasNoteAppearance )
				this.CalendarLook.NoteAppearance.MergeData( ref appearance, ref requestedProps );

			if ( this.HasNotesAreaAppearance )
				this.NotesAreaAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign ) && 
				((AppearancePropFlags.TextVAlign & requestedProps ) != 0 ) )
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~(AppearancePropFlags.TextVAlign );
			}				

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign ) && 
				((AppearancePropFlags.TextHAlign & requestedProps ) != 0 ) )
			{
				appearance.TextHAlign = HAlign.Left;
				requestedProps = requestedProps & ~(AppearancePropFlags.TextHAlign );
			}														

			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.TextTrimming ) && 
				( ( AppearancePropFlags.TextTrimming & requestedProps ) != 0 ) )
			{
				appearance.TextTrimming = TextTrimming.EllipsisCharacter;
				requestedProps = requestedProps & ~( AppearancePropFlags.TextTrimming );
			}
		}

		/// <summary>
		/// Resolves the notes area header appearance which appears when <see cref="UltraSchedulePrintDocument"/> is printed.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
        internal void ResolveNotesAreaHeaderAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasNotesAreaHeaderAppearance )
				this.NotesAreaHeaderAppearance.MergeData( ref appearance, ref requestedProps );

			// The header's back color default is applied before the notes area appearance is
			// merged, so a back color set on the notes area never reaches the header.
			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor ) && 
				((AppearancePropFlags.BackColor & requestedProps ) != 0 ) )
			{
				appearance.BackColor = System.Drawing.SystemColors.Control;
				requestedProps = requestedProps & ~(AppearancePropFlags.BackColor );
			}

			if ( this.HasNotesAreaAppearance )
				this.NotesAreaAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign ) && 
				((AppearancePropFlags.TextVAlign & requestedProps ) != 0 ) )
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~(AppearancePropFlags.TextVAlign );
			}				

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign ) && 
				((AppearancePropFlags.TextHAlign & requestedProps ) != 0 ) )
			{
				appearance.TextHAlign = HAlign.Center;
				requestedProps = requestedProps & ~(AppearancePropFlags.TextHAlign );
			}															
		}

		internal void ResolveCalDetailApptDescAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasCalendarDetailsDescriptionAppearance )
				this.CalendarDetailsDescriptionAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);
		}

		internal void ResolveCalDetailApptHeaderAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasCalendarDetailsHeaderAppearance )
				this.CalendarDetailsHeaderAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold ) && 
				((AppearancePropFlags.FontBold & requestedProps ) != 0 ) )
			{
				appearance.FontData.Bold = DefaultableBoolean.True;
				requestedProps = requestedProps & ~(AppearancePropFlags.FontBold );
			}																	
		}

		internal void ResolveMemoTitleAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasMemoTitleAppearance )
				this.MemoTitleAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName ) && 
				((AppearancePropFlags.FontName & requestedProps ) != 0 ) )
			{
				appearance.FontData.Name = "Arial";
				requestedProps = requestedProps & ~(AppearancePropFlags.FontName );
			}

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints ) && 
				((AppearancePropFlags.FontSizeInPoints & requestedProps ) != 0 ) )
			{
				appearance.FontData.SizeInPoints = 12;
				requestedProps = requestedProps & ~(AppearancePropFlags.FontSizeInPoints );
			}			

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold ) && 
				((AppearancePropFlags.FontBold & requestedProps ) != 0 ) )
			{
				appearance.FontData.Bold = DefaultableBoolean.True;
				requestedProps = requestedProps & ~(AppearancePropFlags.FontBold );
			}			

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor ) && 
				((AppearancePropFlags.BorderColor & requestedProps ) != 0 ) )
			{
				appearance.BorderColor = System.Drawing.Color.Black;
				requestedProps = requestedProps & ~(AppearancePropFlags.BorderColor );
			}					
											
		}

		internal void ResolveMemoFieldLabelAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasMemoFieldLabelAppearance )
				this.MemoFieldLabelAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName ) && 
				((AppearancePropFlags.FontName & requestedProps ) != 0 ) )
			{
				appearance.FontData.Name = "Arial";
				requestedProps = requestedProps & ~(AppearancePropFlags.FontName );
			}

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints ) && 
				((AppearancePropFlags.FontSizeInPoints & requestedProps ) != 0 ) )
			{
				appearance.FontData.SizeInPoints = 10;
				requestedProps = requestedProps & ~(AppearancePropFlags.FontSizeInPoints );
			}			

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold ) && 
				((AppearancePropFlags.FontBold & requestedProps ) != 0 ) )
			{
				appearance.FontData.Bold = DefaultableBoolean.True;
				requestedProps = requestedProps & ~(AppearancePropFlags.FontBold );
			}												
		}

		internal void ResolveMemoFieldValueAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasMemoFieldValueAppearance )
				this.MemoFieldValueAppearance.MergeData( ref appearance, ref requestedProps );

			this.ResolvePageBodyAppearance(ref appearance, ref requestedProps);

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName ) && 
				((AppearancePropFlags.FontName & requestedProps ) != 0 ) )
			{
				appearance.FontData.Name = "Arial";
				requestedProps = requestedProps & ~(AppearancePropFlags.FontName );
			}

			if ( !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints ) && 
				((AppearancePropFlags.FontSizeInPoints & requestedProps ) != 0 ) )
			{
				appearance.FontData.SizeInPoints = 10;
				requestedProps = requestedProps & ~(AppearancePropFlags.FontSizeInPoints );
			}
		}
		#endregion
		#region Events

		#region Code to raise events

		/// <summary>
		/// Raises the InitializeDayView event.
		/// </summary>
		protected virtual void OnInitializeDayView(InitializeDayViewEventArgs e)
		{
			// Handlers are stored in the Events list under per-event keys, so an event with no
			// subscribers costs no field.
			InitializeDayViewEventHandler handler = (InitializeDayViewEventHandler)this.Events[EVENT_INITIALIZEDAYVIEW];
			
			if (handler != null)
				handler(this, e);
		}
        
		/// <summary>
		/// Raises the InitializeWeekView event.
		/// </summary>
		protected virtual void OnInitializeWeekView(InitializeWeekViewEventArgs e)
		{
			InitializeWeekViewEventHandler handler = (InitializeWeekViewEventHandler)this.Events[EVENT_INITIALIZEWEEKVIEW];
			
			if (handler != null)
				handler(this, e);
		}
        
		/// <summary>
		/// Raises the InitializeMonthViewSingle event.
		/// </summary>
		protected virtual void OnInitializeMonthViewSingle(InitializeMonthViewSingleEventArgs e)
		{
			InitializeMonthViewSingleEventHandler handler = (InitializeMonthViewSingleEventHandler)this.Events[EVENT_INITIALIZEMONTHVIEWSINGLE];
			
			if (handler != null)
				handler(this, e);
		}
        
		/// <summary>
		/// Raises the InitializeMonthViewMulti event.
		/// </summary>
		protected virtual void OnInitializeMonthViewMulti(InitializeMonthViewMultiEventArgs e)
		{
			InitializeMonthViewMultiEventHandler handler = (InitializeMonthViewMultiEventHandler)this.Events[EVENT_INITIALIZEMONTHVIEWMULTI];
			
			if (handler != null)
				handler(this, e);
		}
		
		/// <summary>
		/// Raises the InitializeDateHeaderMonthViewMulti event.
		/// </summary>
		protected virtual void OnInitializeDateHeaderMonthViewMulti(InitializeMonthViewMultiEventArgs e)
		{
			InitializeMonthViewMultiEventHandler handler = (InitializeMonthViewMultiEventHandler)this.Events[EVENT_INITIALIZEDATEHEADERMONTHVIEWMULTI];
			
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Raises the <see cref="InitializeTimelineView"/> event.
		/// </summary>
		protected virtual void OnInitializeTimelineView( InitializeTimelineViewEventArgs e )
		{
			InitializeTimelineViewEventHandler handler = (InitializeTimelineViewEventHandler)this.Events[EVENT_INITIALIZETIMELINEVIEW];

			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Initializes a schedule control that was created for printing with the settings of this document,
		/// the matching template control and the matching Initialize event.
		/// </summary>
		/// <param name="newControl">The schedule control that was created.</param>
		protected internal virtual void OnScheduleControlCreated(UltraScheduleControlBase newControl)
		{
			// Every print control shares the document's calendar data, look and filters.
			// PrintDocument lets the control know it is rendering for print.
			newControl.CalendarInfo = this.CalendarInfo;
			newControl.CalendarLook = this.CalendarLook;
			newControl.DrawFilter = this.DrawFilter;
			newControl.CreationFilter = this.CreationFilter;
			newControl.PrintDocument = this;

			// Order for every control type: print defaults, then template copy, then the user
			// event, then forced print settings. Later steps override earlier ones.
			if (newControl is UltraDayView)
			{
				UltraDayView dayView = newControl as UltraDayView;
				this.InitializePrintSettings(dayView, true);
				if (null != this.templateDayView)
					CopyProperties(this.templateDayView, dayView);
				this.OnInitializeDayView(new InitializeDayViewEventArgs(dayView));
				this.InitializePrintSettings(dayView, false);
			}
			else if (newControl is UltraWeekView)
			{
				UltraWeekView weekView = newControl as UltraWeekView;
				this.InitializePrintSettings(weekView, true);
				if (null != this.templateWeekView)
					CopyProperties(this.templateWeekView, weekView);
				this.OnInitializeWeekView(new InitializeWeekViewEventArgs(weekView));
				this.InitializePrintSettings(weekView, false);
			}
			else if (newControl is UltraMonthViewSingle)
			{
				UltraMonthViewSingle monthViewSingle = newControl as UltraMonthViewSingle;
				this.InitializePrintSettings(monthViewSingle, true);
				if (null != this.templateMonthViewSingle)
					CopyProperties(this.templateMonthViewSingle, monthViewSingle);
				this.OnInitializeMonthViewSingle(new InitializeMonthViewSingleEventArgs(monthViewSingle));
				this.InitializePrintSettings(monthViewSingle, false);
			}
			else if (newControl is UltraMonthViewMultiBase)
			{
				// The type check is on the base type, but the cast is to UltraMonthViewMulti, so
				// another derived type would arrive here as null.
				UltraMonthViewMulti monthViewMulti = newControl as UltraMonthViewMulti;
				this.InitializePrintSettings(monthViewMulti, true);
				if (this.PrintManager.IsDateHeaderMonthViewMulti(monthViewMulti))
				{
					if (null != this.templateDateHeaderMonthViewMulti)
						CopyProperties(this.templateDateHeaderMonthViewMulti, monthViewMulti);
					this.OnInitializeDateHeaderMonthViewMulti(new InitializeMonthViewMultiEventArgs(monthViewMulti));
				}
				else
				{
					if (null != this.templateMonthViewMulti)
						CopyProperties(this.templateMonthViewMulti, monthViewMulti);
					this.OnInitializeMonthViewMulti(new InitializeMonthViewMultiEventArgs(monthViewMulti));
				}
				this.InitializePrintSettings(monthViewMulti, false);
			}
			else if (newControl is UltraTimelineView)
			{
				UltraTimelineView timelineView = newControl as UltraTimelineView;
				this.InitializePrintSettings(timelineView, true);
				if (null != this.templateTimelineView)
					CopyProperties(this.templateTimelineView, timelineView);

				// Adjust the primary interval so the print range fits.
				DateTimeRange range = Infragistics.Win.UltraWinSchedule.TimelineView.PrintMetrics.GetPrintRange(this, this.PrintRange, this.CalendarInfo);
				DateTimeInterval adjustedInterval = Infragistics.Win.UltraWinSchedule.TimelineView.PrintMetrics.GetAdjustedPrimaryInterval(timelineView, range);
				InitializeTimelineViewEventArgs args = new InitializeTimelineViewEventArgs(timelineView);
				if (null != adjustedInterval)
					args.AdjustedPrimaryInterval = adjustedInterval;

				this.OnInitializeTimelineView(args);

				// The handler may replace AdjustedPrimaryInterval or turn off
				// AllowAdjustmentOfPrimaryInterval to keep the template's interval.
				if (args.AllowAdjustmentOfPrimaryInterval)
				{
					DateTimeInterval primaryInterval = args.AdjustedPrimaryInterval;
					if (null != primaryInterval)
						timelineView.PrimaryInterval = primaryInterval;
				}
				this.InitializePrintSettings(timelineView, false);
			}
			else
				Debug.Fail(string.Format("An unexpected control ('{0}') was passed into the 'OnScheduleControlCreated' method.", newControl));
		}
		#endregion Code to raise events

		#region Event definitions

			#region InitializeDayView

		/// <summary>
		/// Occurs just before a DayView is displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// To set any non default DayView settings (such as Appearance) set it in response to this event.
		/// Here you can use ScheduleControlPrintResolution to determine what type of print is being done i.e. TriFoldThirds or Monthly to display additional 
		/// properties relevant to special prints.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_E_InitializeDayView")]
		[LocalizedCategory("LC_Format")]
		public event InitializeDayViewEventHandler InitializeDayView 
		{
			add
			{
				this.Events.AddHandler( EVENT_INITIALIZEDAYVIEW, value );
			}

			remove
			{
				this.Events.RemoveHandler( EVENT_INITIALIZEDAYVIEW, value );
			}
		}
			#endregion InitializeDayView

			#region InitializeWeekView

		/// <summary>
		/// Occurs just before a WeekView is displayed.
		/// </summary>
		/// <remarks>
		/// To set any non default DayView settings (such as Appearance) set it in response to this event.
		/// Here you can use ScheduleControlPrintResolution to determine what type of print is being done i.e. TriFoldThirds or Monthly to display additional 
		/// properties relevant to special prints.
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_E_InitializeWeekView")]
		[LocalizedCategory("LC_Format")]
		public event InitializeWeekViewEventHandler InitializeWeekView 
		{
			add
			{
				this.Events.AddHandler( EVENT_INITIALIZEWEEKVIEW, value );
			}

			remove
			{
				this.Events.RemoveHandler( EVENT_INITIALIZEWEEKVIEW, value );
			}
		}
			#endregion InitializeWeekView

			#region InitializeMonthViewSingle

		/// <summary>
		/// Occurs just before a MonthViewSingle is displayed.
		/// </summary>
		/// <remarks>
		/// To set any non default MonthViewSingle settings (such as Appearance) set it in response to this event.
		/// Here you can use ScheduleControlPrintResolution to determine what type of print is being done i.e. TriFoldThirds or Monthly to display additional 
		/// properties relevant to special prints.
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_E_InitializeMonthViewSingle")]
		[LocalizedCategory("LC_Format")]
		public event InitializeMonthViewSingleEventHandler InitializeMonthViewSingle 
		{
			add
			{
				this.Events.AddHandler( EVENT_INITIALIZEMONTHVIEWSINGLE, value );
			}

			remove
			{
				this.Events.RemoveHandler( EVENT_INITIALIZEMONTHVIEWSINGLE, value );
			}
		}
			#endregion InitializeMonthViewSingle

			#region InitializeMonthViewMulti

		/// <summary>
		/// Occurs just before a MonthViewMulti is displayed.
		/// </summary>
		/// <remarks>
		/// To set any non default MonthViewMulti settings (such as Appearance) set it in response to this event.
		/// Here you can use ScheduleControlPrintResolution to determine what type of print is being done i.e. TriFoldThirds or Monthly to display additional 
		/// properties relevant to special prints.
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_E_InitializeMonthViewMulti")]
		[LocalizedCategory("LC_Format")]
		public event InitializeMonthViewMultiEventHandler InitializeMonthViewMulti 
		{
			add
			{
				this.Events.AddHandler( EVENT_INITIALIZEMONTHVIEWMULTI, value );
			}

			remove
			{
				this.Events.RemoveHandler( EVENT_INITIALIZEMONTHVIEWMULTI, value );
			}
		}
			#endregion InitializeMonthViewMulti

			#region InitializeDateHeaderMonthViewMulti

		/// <summary>
		/// Occurs just before a DateHeader MonthViewMulti is displayed.
		/// </summary>
		/// <remarks>
		/// To set any non default DateHeader MonthViewMulti settings (such as Appearance) set it in response to this event.
		/// Here you can use ScheduleControlPrintResolution to determine what type of print is being done i.e. TriFoldThirds or Monthly to display additional 
		/// properties relevant to special prints.
		/// </remarks>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_E_InitializeDateHeaderMonthViewMulti")]
		[LocalizedCategory("LC_Format")]
		public event InitializeMonthViewMultiEventHandler InitializeDateHeaderMonthViewMulti 
		{
			add
			{
				this.Events.AddHandler( EVENT_INITIALIZEDATEHEADERMONTHVIEWMULTI, value );
			}

			remove
			{
				this.Events.RemoveHandler( EVENT_INITIALIZEDATEHEADERMONTHVIEWMULTI, value );
			}
		}
			#endregion InitializeDateHeaderMonthViewMulti

		/// <summary>
		/// Occurs just before a <see cref="UltraTimelineView"/> is displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraSchedulePrintDocument_E_InitializeTimelineView")]
		[LocalizedCategory("LC_Format")]
		[InfragisticsFeature(Version="9.2", FeatureName="UltraTimeLineView")]
		public event InitializeTimelineViewEventHandler InitializeTimelineView 
		{
			add
			{
				this.Events.AddHandler( EVENT_INITIALIZETIMELINEVIEW, value );
			}

			remove
			{
				this.Events.RemoveHandler( EVENT_INITIALIZETIMELINEVIEW, value );
			}
		}

		#endregion Event definitions
		#endregion Events

		#region Interface replies

		System.Drawing.Graphics IUltraSchedulePrintDocument.GetMeasurementGraphics()
		{
			return this.GetMeasurementGraphics();
		}

		ColorRenderMode IUltraSchedulePrintDocument.PrintColorStyle
		{
			get { return base.PrintColorStyle; }
			// The cast keeps the interface and base property types in step.
			set { base.PrintColorStyle = (ColorRenderMode)value; }
		}
			
		bool IUltraSchedulePrintDocument.IsDayOfWeekVisible(DayOfWeek dayOfWeek, UltraScheduleControlBase control)
		{
			return this.IsDayOfWeekVisible( dayOfWeek, control );			
		}

		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
		{
			get { return this.license; }
		}
		#endregion
		#region Overrides

			#region Dispose
		/// <summary>
		/// Disposes of the component.
		/// </summary>
		/// <param name="disposing">True if user-land code has called Dispose() on this component.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.license != null)
				{
					// The license is disposed only for an explicit Dispose, not from a finalizer
					// path.
					this.license.Dispose();
					this.license = null;
				}

				// Only these five holders are released here. The notes area and calendar details
				// holders are left as they are.
				this.DisposeAppearanceHolder(ref this.dateHeaderAreaAppearanceHolder);
				this.DisposeAppearanceHolder(ref this.dateHeaderDayAppearanceHolder);
				this.DisposeAppearanceHolder(ref this.memoFieldValueAppearanceHolder);
				this.DisposeAppearanceHolder(ref this.memoFieldLabelAppearanceHolder);
				this.DisposeAppearanceHolder(ref this.memoTitleAppearanceHolder);

				if (this.componentContainer != null)
				{
					// terminate the container, this causes us to get the components dispose.
					this.componentContainer.Dispose();
					this.componentContainer = null;
				}
			}

			base.Dispose (disposing);
		}

		/// <summary>
		/// Disposes the effect of an appearance holder.
		/// </summary>
		/// <param name="appearanceHolder">The appearance holder</param>
		private void DisposeAppearanceHolder(ref AppearanceHolder appearanceHolder)
		{
			if (null != appearanceHolder)
			{
				// The handler is detached before the reset, so the reset does not raise change
				// notifications into a disposing document.
				appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				appearanceHolder.Reset(); // dispose of appearance if any
				appearanceHolder = null;
			}
		}
			#endregion Dispose
        
			#region OnSubObjectPropChanged
		
		/// <summary>
		/// Called when a sub-object's properties have been changed.
		/// </summary>
		/// <param name="propChangeInfo">Info describing the change that occurred.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// A change to one of these appearances is reported under its own property id. Any
			// other source goes to the base class.
			if ( this.HasDateHeaderAreaAppearance &&
				propChangeInfo.Source == this.dateHeaderAreaAppearanceHolder.RootAppearance )
				this.NotifyPropChange( PropertyIds.DateHeaderAreaAppearance, propChangeInfo );
				
			else if ( this.HasDateHeaderDayAppearance &&
				propChangeInfo.Source == this.dateHeaderDayAppearanceHolder.RootAppearance )
				this.NotifyPropChange( PropertyIds.DateHeaderDayAppearance, propChangeInfo );

			else if ( this.HasMemoFieldLabelAppearance &&
				propChangeInfo.Source == this.memoFieldLabelAppearanceHolder.RootAppearance )
				this.NotifyPropChange( PropertyIds.MemoFieldLabelAppearance, propChangeInfo );

			else if ( this.HasMemoFieldValueAppearance &&
				propChangeInfo.Source == this.memoFieldValueAppearanceHolder.RootAppearance )
				this.NotifyPropChange( PropertyIds.MemoFieldValueAppearance, propChangeInfo );

			else if ( this.HasMemoTitleAppearance &&
				propChangeInfo.Source == this.memoTitleAppearanceHolder.RootAppearance )
				this.NotifyPropChange( PropertyIds.MemoTitleAppearance, propChangeInfo );

			else
				base.OnSubObjectPropChanged (propChangeInfo);
		}

			#endregion OnSubObjectPropChanged

			#region BeginPrint

		/// <summary>
		/// Raised when a print operation is being initiated.
		/// </summary>
		/// <param name="e">Provides status information about the print operation being initiated.</param>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			// If a base handler cancels the print, the flag is never set and no print manager is
			// created.
			base.OnBeginPrint (e);

			if (e.Cancel)
				return;

			// This flag needs to be set before calling the PrintManager.BeginPrint. That's because 
			// this flag is checked in the BeginPrint.
			// 
			this.isPrintInProgress = true;

			// Let the print manager initialize itself.
			if (!this.PrintManager.BeginPrint())
			{
				// When the print manager refuses to start, the print is cancelled, and
				// OnPrintEnded disposes the manager and clears the flag.
				e.Cancel = true;
				this.OnPrintEnded(); // self dispose
			}
		}

			#endregion BeginPrint
        
			#region EndPrint

		/// <summary>
		/// Raised when a print operation has completed.
		/// </summary>
		/// <param name="e">Provides status information about the print operation which has just ended.</param>
		protected override void OnEndPrint(PrintEventArgs e)
		{			
			// The flag is cleared first, so settings may be changed again even if cleanup below
			// throws.
			this.isPrintInProgress = false;

			Debug.Assert( null != this.printManager, "'OnEndPrint' invoked when no 'PrintManager' was available.");

			if (null != this.printManager)
			{
				// The manager is disposed and cleared, so the next print builds a fresh one.
				this.printManager.EndPrint();
				this.printManager.Dispose();
				this.printManager = null;
			}

			base.OnEndPrint (e);
		}        


			#endregion EndPrint

			#region PrintPageBody

		/// <summary>
		/// Raised when the body of the page needs to printed (<b>Page</b> may not be properly initialized).
		/// </summary>
		/// <param name="e">Provides status information about the print body panel being printed.</param>
		protected override void OnPrintPageBody(System.Drawing.Printing.PrintPageEventArgs e)
		{
			Debug.Assert(null != this.printManager, "The 'PrintManager' was not created when the 'OnPrintPageBody' was invoked.");
            
			// PrintManager won't be created until first page is about to get printed. If this is before that, 
			// then we should exit.
			// 
			if ( null != this.printManager )
				this.printManager.PrintPage( e );		
	
			// The base class prints after the schedule content, so its drawing lands on top.
			base.OnPrintPageBody (e);
		}

			#endregion PrintPageBody

			#region PagePrinting
		
		/// <summary>
		/// Raised each time a page is being printed.
		/// </summary>
		/// <param name="e">Provides status information about the current page being printed.</param>
		protected override void OnPagePrinting(Infragistics.Win.Printing.PagePrintingEventArgs e)
		{
			base.OnPagePrinting(e);
		
			// A page cancelled by a base handler is not started in the print manager.
			if (e.Cancel)
				return ;

			Debug.Assert(null != this.printManager, "The 'PrintManager' was not created when the 'OnPagePrinting' was invoked.");

			if (null != this.printManager)
				this.printManager.PrintPageStart( e );
		}
			

			#endregion PagePrinting
			
			#region PagePrinted
		
		/// <summary>
		/// Raised after the page has been printed.
		/// </summary>
		/// <param name="e">Provides status information about the page that has just been printed.</param>
		protected override void OnPagePrinted(Infragistics.Win.Printing.PagePrintedEventArgs e)
		{
			base.OnPagePrinted (e);

			Debug.Assert(null != this.printManager, "The 'PrintManager' was not created when the 'OnPagePrinted' was invoked.");

			if (null != this.printManager)
				this.printManager.PrintPageEnd( e );

		}
			#endregion PagePrinted

			#region OnPrintEnded

		/// <summary>
		/// Called when a print operation has been cancelled.
		/// </summary>
		protected override void OnPrintEnded()
		{			
			base.OnPrintEnded();

			// This mirrors OnEndPrint, so a cancelled print leaves no manager behind and allows
			// settings to change again.
			if (null != this.printManager)
			{
				this.printManager.EndPrint();
				this.printManager.Dispose();
				this.printManager = null;
			}

			this.isPrintInProgress = false;
		}

			#endregion OnPrintEnded
			#region GetObjectData
		#region Class Constants
		/// <summary>
		/// These strings are the keys of saved layouts. Renaming one breaks loading of existing
		/// layouts. The TriFolderStyle keys differ from the TriFoldStyle property names and must
		/// stay as they are.
		/// </summary>
		private const string PropName_CompressWeekends				= "CompressWeekends";
		private const string PropName_PrintRange					= "PrintRange";
		private const string PropName_StartDate						= "StartDate";
		private const string PropName_EndDate						= "EndDate";
		private const string PropName_StartTime						= "StartTime";
		private const string PropName_EndTime						= "EndTime";
		private const string PropName_TriFolderStyleCenter			= "TriFolderStyleCenter";
		private const string PropName_TriFolderStyleLeft			= "TriFolderStyleLeft";
		private const string PropName_TriFolderStyleRight			= "TriFolderStyleRight";
		private const string PropName_WeeklyLayoutStyle				= "WeeklyLayoutStyle";
		private const string PropName_MonthlyLayoutStyle			= "MonthlyLayoutStyle";
		private const string PropName_PrintStyle					= "PrintStyle";
		private const string PropName_ExcludeNonWorkingDays			= "ExcludeNonWorkingDays";
		private const string PropName_IncludeBlankNotesArea			= "IncludeBlankNotesArea";
		private const string PropName_IncludeLinedNotesArea			= "IncludeLinedNotesArea";
		private const string PropName_IncludeCalendarInfoNotesArea	= "IncludeCalendarInfoNotesArea";
		private const string PropName_IncludeDateHeaderArea			= "IncludeDateHeaderArea";
		private const string PropName_MaximumPagesPerDay			= "MaximumPagesPerDay";
		private const string PropName_MaximumPagesPerMonth			= "MaximumPagesPerMonth";
		private const string PropName_MaximumPagesPerWeek			= "MaximumPagesPerWeek";
		private const string PropName_CalendarDetailsBreakMode			= "CalendarDetailsBreakMode";
		private const string PropName_MemoBreakMode					= "MemoBreakMode";
		private const string PropName_TriFoldLayoutStyle			= "TriFoldLayoutStyle";
		private const string PropName_DateHeaderAreaAppearance		= "DateHeaderAreaAppearance";
		private const string PropName_DateHeaderDayAppearance		= "DateHeaderDayAppearance";
		private const string PropName_DateHeaderCaptionStyle		= "DateHeaderCaptionStyle";
		private const string PropName_MemoFieldLabelAppearance		= "MemoFieldLabelAppearance";
		private const string PropName_MemoFieldValueAppearance		= "MemoFieldValueAppearance";
		private const string PropName_MemoTitleAppearance			= "MemoTitleAppearance";
		private const string PropName_CalendarDetailsHeaderAppearance		= "CalendarDetailsHeaderAppearance";
		private const string PropName_CalendarDetailsDescriptionAppearance	= "CalendarDetailsDescriptionAppearance";
		private const string PropName_NotesAreaAppearance			= "NotesAreaAppearance";
		private const string PropName_NotesAreaHeaderAppearance		= "NotesAreaHeaderAppearance";
		#endregion Class Constants
		
		/// <summary>
		/// Serializes the non-default property values.
		/// </summary>
		/// <param name="streamer">The streamer receiving the values.</param>
		protected override void GetObjectData( ObjectStreamer streamer )
		{
			// Only non-default values are written. Reset restores the defaults before loading, so
			// an absent key reads back as its default.
			base.GetObjectData (streamer);
            
			System.Collections.IDictionary properties = streamer.Dictionary;
			// Each default checked here must match the one that Reset assigns; otherwise a value
			// would be lost on a save and load round trip.
			if (DefaultableBoolean.Default != this.compressWeekends)
				properties.Add(PropName_CompressWeekends, this.compressWeekends );
			if (SchedulePrintRange.Selection != this.printRange)
				properties.Add(PropName_PrintRange, this.printRange );
			if (System.DateTime.MinValue != this.startDate)
				properties.Add(PropName_StartDate, this.startDate );
			if (System.DateTime.MinValue != this.endDate)
				properties.Add(PropName_EndDate, this.endDate );
			if (UltraSchedulePrintDocument.TimeDefault != this.startTime)
				properties.Add(PropName_StartTime, this.startTime );
			if (UltraSchedulePrintDocument.TimeDefault != this.endTime)
				properties.Add(PropName_EndTime, this.endTime );
			if (TriFoldSectionStyle.BlankNotesArea != this.triFolderStyleCenter)
				properties.Add(PropName_TriFolderStyleCenter, this.triFolderStyleCenter );
			if (TriFoldSectionStyle.Daily != this.triFolderStyleLeft)
				properties.Add(PropName_TriFolderStyleLeft, this.triFolderStyleLeft );
			if (TriFoldSectionStyle.Weekly != this.triFolderStyleRight)
				properties.Add(PropName_TriFolderStyleRight, this.triFolderStyleRight );
			if (WeeklyLayoutStyle.WeekView != this.weeklyLayoutStyle)
				properties.Add(PropName_WeeklyLayoutStyle, this.weeklyLayoutStyle );
			if (MonthlyLayoutStyle.FiveWeeksPerPage != this.monthlyLayoutStyle)
				properties.Add(PropName_MonthlyLayoutStyle, this.monthlyLayoutStyle );
			if (SchedulePrintStyle.Daily != this.printStyle)
				properties.Add(PropName_PrintStyle, this.printStyle );
			if (false != this.excludeNonWorkingDays)
				properties.Add(PropName_ExcludeNonWorkingDays, this.excludeNonWorkingDays );
			if (false != this.includeBlankNotesArea)
				properties.Add(PropName_IncludeBlankNotesArea, this.includeBlankNotesArea );
			if (false != this.includeLinedNotesArea)
				properties.Add(PropName_IncludeLinedNotesArea, this.includeLinedNotesArea );
			if (false != this.includeCalendarInfoNotesArea)
				properties.Add(PropName_IncludeCalendarInfoNotesArea, this.includeCalendarInfoNotesArea );
			if (true != this.includeDateHeaderArea)
				properties.Add(PropName_IncludeDateHeaderArea, this.includeDateHeaderArea );
			if (UltraSchedulePrintDocument.PagesPerDateDefault != this.maximumPagesPerDay)
				properties.Add(PropName_MaximumPagesPerDay, this.maximumPagesPerDay );
			if (UltraSchedulePrintDocument.PagesPerDateDefault != this.maximumPagesPerMonth)
				properties.Add(PropName_MaximumPagesPerMonth, this.maximumPagesPerMonth );
			if (UltraSchedulePrintDocument.PagesPerDateDefault != this.maximumPagesPerWeek)
				properties.Add(PropName_MaximumPagesPerWeek, this.maximumPagesPerWeek );
			if (UltraSchedulePrintDocument.CalendarDetailsBreakModeDefault != this.calendarDetailsBreakMode)
				properties.Add(PropName_CalendarDetailsBreakMode, this.calendarDetailsBreakMode );
			if (UltraSchedulePrintDocument.MemoBreakModeDefault != this.memoBreakMode)
				properties.Add(PropName_MemoBreakMode, this.memoBreakMode );
			if (UltraSchedulePrintDocument.TriFoldLayoutStyleDefault != this.triFoldLayoutStyle )
				properties.Add(PropName_TriFoldLayoutStyle, this.triFoldLayoutStyle );
			if (this.dateHeaderCaptionStyle != DateHeaderCaptionStyle.Default )
				properties.Add(PropName_DateHeaderCaptionStyle, this.dateHeaderCaptionStyle );

			if (ShouldSerializeDateHeaderAreaAppearance())
				properties.Add(PropName_DateHeaderAreaAppearance, this.dateHeaderAreaAppearanceHolder);
			if (ShouldSerializeDateHeaderDayAppearance())
				properties.Add(PropName_DateHeaderDayAppearance, this.dateHeaderDayAppearanceHolder);
			if (this.ShouldSerializeMemoFieldLabelAppearance())
				properties.Add(PropName_MemoFieldLabelAppearance, this.memoFieldLabelAppearanceHolder);
			if (this.ShouldSerializeMemoFieldValueAppearance())
				properties.Add(PropName_MemoFieldValueAppearance, this.memoFieldValueAppearanceHolder);
			if (this.ShouldSerializeMemoTitleAppearance())
				properties.Add(PropName_MemoTitleAppearance, this.memoTitleAppearanceHolder);
			
			if (this.ShouldSerializeCalendarDetailsHeaderAppearance())
				properties.Add(PropName_CalendarDetailsHeaderAppearance, this.calendarDetailsHeaderAppearanceHolder);
			if (this.ShouldSerializeCalendarDetailsDescriptionAppearance())
				properties.Add(PropName_CalendarDetailsDescriptionAppearance, this.calendarDetailsDescriptionAppearanceHolder);

		
			if (this.ShouldSerializeNotesAreaAppearance())
				properties.Add(PropName_NotesAreaAppearance, this.notesAreaAppearanceHolder);
			if (this.ShouldSerializeNotesAreaHeaderAppearance())
				properties.Add(PropName_NotesAreaHeaderAppearance, this.notesAreaHeaderAppearanceHolder);
		}
			#endregion GetObjectData

			#region DeserializeProperty
		/// <summary>
		/// Deserializes the value of a property.
		/// </summary>
		/// <param name="entry"></param>
		protected override void DeserializeProperty(System.Runtime.Serialization.SerializationEntry entry)
		{
			// Values are written straight to the fields, without enum, range or in-print
			// validation and without change notification.
			switch (entry.Name)
			{
				case PropName_CompressWeekends:
					this.compressWeekends = (DefaultableBoolean)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), compressWeekends);
					break;
				case PropName_PrintRange:
					this.printRange = (SchedulePrintRange)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(SchedulePrintRange), printRange);
					break;
				case PropName_StartDate:
					this.startDate = (System.DateTime)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(System.DateTime), startDate);
					break;
				case PropName_EndDate:
					this.endDate = (System.DateTime)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(System.DateTime), endDate);
					break;
				case PropName_StartTime:
					this.startTime = (System.TimeSpan)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(System.TimeSpan), startTime);
					break;
				case PropName_EndTime:
					this.endTime = (System.TimeSpan)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(System.TimeSpan), endTime);
					break;
				case PropName_TriFolderStyleCenter:
					this.triFolderStyleCenter = (TriFoldSectionStyle)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TriFoldSectionStyle), triFolderStyleCenter);
					break;
				case PropName_TriFolderStyleLeft:
					this.triFolderStyleLeft = (TriFoldSectionStyle)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TriFoldSectionStyle), triFolderStyleLeft);
					break;
				case PropName_TriFolderStyleRight:
					this.triFolderStyleRight = (TriFoldSectionStyle)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TriFoldSectionStyle), triFolderStyleRight);
					break;
				case PropName_WeeklyLayoutStyle:
					this.weeklyLayoutStyle = (WeeklyLayoutStyle)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(WeeklyLayoutStyle), weeklyLayoutStyle);
					break;
				case PropName_MonthlyLayoutStyle:
					this.monthlyLayoutStyle = (MonthlyLayoutStyle)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(MonthlyLayoutStyle), monthlyLayoutStyle);
					break;
				case PropName_PrintStyle:
					this.printStyle = (SchedulePrintStyle)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(SchedulePrintStyle), printStyle);
					break;
				case PropName_ExcludeNonWorkingDays:
					this.excludeNonWorkingDays = (bool)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), excludeNonWorkingDays);
					break;
				case PropName_IncludeBlankNotesArea:
					this.includeBlankNotesArea = (bool)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), includeBlankNotesArea);
					break;
				case PropName_IncludeLinedNotesArea:
					this.includeLinedNotesArea = (bool)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), includeLinedNotesArea);
					break;
				case PropName_IncludeCalendarInfoNotesArea:
					this.includeCalendarInfoNotesArea = (bool)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), includeCalendarInfoNotesArea);
					break;
				case PropName_IncludeDateHeaderArea:
					this.includeDateHeaderArea = (bool)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), includeDateHeaderArea);
					break;
				case PropName_MaximumPagesPerDay:
					this.maximumPagesPerDay = (int)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), maximumPagesPerDay);
					break;
				case PropName_MaximumPagesPerMonth:
					this.maximumPagesPerMonth = (int)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), maximumPagesPerMonth);
					break;
				case PropName_MaximumPagesPerWeek:
					this.maximumPagesPerWeek = (int)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), maximumPagesPerWeek);
					break;
				case PropName_CalendarDetailsBreakMode:
					this.calendarDetailsBreakMode = (CalendarDetailsBreakMode)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(CalendarDetailsBreakMode), calendarDetailsBreakMode);
					break;
				case PropName_MemoBreakMode:
					this.memoBreakMode = (MemoBreakMode)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(MemoBreakMode), memoBreakMode);
					break;
				case PropName_TriFoldLayoutStyle:
					this.triFoldLayoutStyle = (TriFoldLayoutStyle)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TriFoldLayoutStyle), triFoldLayoutStyle);
					break;
				case PropName_DateHeaderCaptionStyle:
					this.dateHeaderCaptionStyle = (DateHeaderCaptionStyle)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(DateHeaderCaptionStyle), dateHeaderCaptionStyle);
					break;

				case PropName_DateHeaderAreaAppearance:
					this.DeserializeAppearancePropertyHelper(entry, ref this.dateHeaderAreaAppearanceHolder);
					break;
				case PropName_DateHeaderDayAppearance:
					this.DeserializeAppearancePropertyHelper(entry, ref this.dateHeaderDayAppearanceHolder);
					break;
				case PropName_MemoFieldLabelAppearance:
					this.DeserializeAppearancePropertyHelper(entry, ref this.memoFieldLabelAppearanceHolder);
					break;
				case PropName_MemoFieldValueAppearance:
					this.DeserializeAppearancePropertyHelper(entry, ref this.memoFieldValueAppearanceHolder);
					break;
				case PropName_MemoTitleAppearance:
					this.DeserializeAppearancePropertyHelper(entry, ref this.memoTitleAppearanceHolder);
					break;
				case PropName_CalendarDetailsHeaderAppearance:
					this.DeserializeAppearancePropertyHelper(entry, ref this.calendarDetailsHeaderAppearanceHolder);
					break;
				case PropName_CalendarDetailsDescriptionAppearance:
					this.DeserializeAppearancePropertyHelper(entry, ref this.calendarDetailsDescriptionAppearanceHolder);
					break;
				case PropName_NotesAreaAppearance:
					this.DeserializeAppearancePropertyHelper(entry, ref this.notesAreaAppearanceHolder);
					break;
				case PropName_NotesAreaHeaderAppearance:
					this.DeserializeAppearancePropertyHelper(entry, ref this.notesAreaHeaderAppearanceHolder);
					break;
				// Unknown keys are passed to the base class so its own properties still load.
				default:
					base.DeserializeProperty(entry);
					break;
			};
		}

		/// <summary>
		/// Deserializes one of the appearances holders composing this calendar look.
		/// </summary>
		/// <param name="entry">The entry being deserialized</param>
		/// <param name="appearanceHolder">The appearance holder to be loaded.</param>
		private void DeserializeAppearancePropertyHelper(System.Runtime.Serialization.SerializationEntry entry, ref AppearanceHolder appearanceHolder)
		{
			// The current holder is passed as the fallback value for a failed read.
			AppearanceHolder deserializedHolder = (AppearanceHolder)
				Shared.Serialization.Utils.DeserializeProperty(entry, typeof(AppearanceHolder), appearanceHolder);
                
			// An existing holder keeps its subscription and takes the loaded values in place.
			if (null != appearanceHolder)
				appearanceHolder.InitializeFrom(deserializedHolder);
			else
			{
				// A newly loaded holder is subscribed here so that its changes reach
				// OnSubObjectPropChanged.
				appearanceHolder = deserializedHolder;
				if (null != appearanceHolder)
					appearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler( SubObjectPropChangeHandler );
			}
		}
			#endregion DeserializeProperty

			#region Reset
		/// <summary>
		/// Resets the non-derived properties and events.
		/// </summary>
		/// <param name="deserializing"></param>
		public override void Reset(bool deserializing)
		{
			// Loading a layout calls this as well, so layouts cannot be loaded during a print.
			if (this.isPrintInProgress)
				throw new System.NotSupportedException("The component cannot be reset nor can a layout be loaded while a print operation is in progress.");

			base.Reset(deserializing);

			this.ResetDateHeaderAreaAppearance();
			this.ResetDateHeaderDayAppearance();
			this.ResetMemoFieldLabelAppearance();
			this.ResetMemoFieldValueAppearance();
			this.ResetMemoTitleAppearance();
			this.ResetCalendarDetailsHeaderAppearance();
			this.ResetCalendarDetailsDescriptionAppearance();
			this.ResetNotesAreaAppearance();
			this.ResetNotesAreaHeaderAppearance();

			// Component references are kept when deserializing, since saved layouts never carry
			// them.
			if (!deserializing)
			{
				if (this.calendarInfo != null)
					this.CalendarInfo = null;
				if (this.calendarLook != null)
					this.CalendarLook = null;
				// TemplateTimelineView is not cleared here.
				this.CreationFilter = null;
				this.DrawFilter = null;
				this.TemplateDayView = null;
				this.TemplateMonthViewMulti = null;
				this.TemplateWeekView = null;
				this.TemplateMonthViewSingle = null;
				this.TemplateDateHeaderMonthViewMulti = null;
			}

			// These defaults must match the checks in GetObjectData for saved layouts to
			// round-trip.
			this.compressWeekends = DefaultableBoolean.Default;
			this.printRange = SchedulePrintRange.Selection;
			this.startDate = System.DateTime.MinValue;
			this.endDate = System.DateTime.MinValue;
			this.startTime = UltraSchedulePrintDocument.TimeDefault;
			this.endTime = UltraSchedulePrintDocument.TimeDefault;
			this.excludeNonWorkingDays = false;
			this.includeBlankNotesArea = false;
			this.includeLinedNotesArea = false;
			this.includeCalendarInfoNotesArea = false;
			this.includeDateHeaderArea = true;
			this.maximumPagesPerDay = 1;
			this.maximumPagesPerWeek = 1;
			this.maximumPagesPerMonth = 1;
			this.monthlyLayoutStyle = UltraWinSchedule.MonthlyLayoutStyle.FiveWeeksPerPage;
			this.printStyle = SchedulePrintStyle.Daily;
			this.triFolderStyleCenter = TriFoldSectionStyle.BlankNotesArea;
			this.triFolderStyleLeft = TriFoldSectionStyle.Daily;
			this.triFolderStyleRight = TriFoldSectionStyle.Weekly;
			this.weeklyLayoutStyle = UltraWinSchedule.WeeklyLayoutStyle.WeekView;
			this.dateHeaderCaptionStyle = UltraWinSchedule.DateHeaderCaptionStyle.Default;
			this.calendarDetailsBreakMode = UltraWinSchedule.CalendarDetailsBreakMode.None;
			this.memoBreakMode = UltraWinSchedule.MemoBreakMode.NoExtraBreaks;
			this.triFoldLayoutStyle = UltraWinSchedule.TriFoldLayoutStyle.PagePerDate;
		}
			#endregion
		#endregion Overrides

	}
}
