using System;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using System.Drawing.Design;
using System.Reflection;
using System.Resources;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Formatters.Binary;
using System.Configuration;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraCalendarLook
	/// <summary>
	/// An object that controls the appearance of an <b>UltraCalendarInfo</b> and the layout of UI elements within the <b>UltraMonthView</b> control.
	/// </summary>
	/// <remarks>
	/// <para>The <b>UltraCalendarLook</b> has a number of AppearanceBase properties that you can use to dictate the appearance of the Ultra Calendar control elements through the <b>UltraCalendarLook</b> object.  You can dictate the appearances of distinct days of the yearly calendar, all or some dates on the calendar, all or some months on the yearly calendar, all or some weeks, on the calendar, etc.</para>
	/// <para>In addition to the AppearanceBase properties, the UltraCalendarLook object contains the following properties: <b>DaysOfMonthLook</b>, <b>DaysOfWeekLook</b>, <b>DaysOfYearLook</b>, <b>MonthsOfYearLook</b>, <b>ViewStyle</b>, <b>WeeksOfYearLook</b>, and <b>YearsLook</b>.  These properties can be used to specify the appearances of distinct dates, days of the week, days of the year, months, weeks, and years on the UI.  Like the rest of the appearance objects, look objects override one another depending on exactly what objects have been set.  In other words, setting one look object does not override an appearance object; they can work in tandem to specify one item or many.</para>
	/// <para>The <b>UltraCalendarLook</b> object also contains a ScrollBarLook.</para>
	/// </remarks>
	public partial class UltraCalendarLook : System.ComponentModel.Component, Infragistics.Shared.IUltraLicensedComponent, IPersistComponentSettings
	{
		#region Private variables
		private Infragistics.Shared.UltraLicense license = null;	

		private AppearancesCollection	appearances = null;

		private CalendarLookEventManager eventManager = null;			

		private object				tagValue		=	null;
		private AppearanceHolder[]	appearanceHolders	= null;

		private bool loadingDeserializedProps = false;

		private DaysOfMonthLookCollection daysOfMonthLook = null;
		private DaysOfYearLookCollection daysOfYearLook = null;
		private DaysOfWeekLookCollection daysOfWeekLook = null;
		private MonthsOfYearLookCollection monthsOfYearLook = null;
		private WeeksOfYearLookCollection weeksOfYearLook = null;
		
		// this basically replaces the calendar look lookup stuff
		// previously on the calendar.
		private System.Collections.Hashtable yearLookHash = null;

		// Default look object for all scroll bars that might appear in the calendar.
		private Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollbarLook = null;

		private ViewStyle viewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Default;

		private bool					saveSettings		= false;
		private string					settingsKey			= "";
		private SaveSettingsFormat	   saveSettingsFormat	= SaveSettingsFormat.Binary;
		private CalendarLookCategories	saveSettingsCatagories	= CalendarLookCategories.All;

		private Outlook2007ColorSchemeCollection outlook2007ColorSchemeCollection = null;

		private bool isDisposing = false;
		private bool isDisposed = false;

		private Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;
		#endregion //Private variables

		#region Constructor(s)
		/// <summary>
		/// Initializes a new <b>UltraCalendarLook</b>.
		/// </summary>
		public UltraCalendarLook()
		{
			// Validate license
			//			
			try
			{
				license = System.ComponentModel.LicenseManager.Validate(typeof(UltraCalendarLook), this) as Infragistics.Shared.UltraLicense;
			}
			catch(System.IO.FileNotFoundException) 
			{
			}
					
			this.Reset();

			this.HookColorSchemeChanged(true);
		}

		/// <summary>
		/// Initializes a new <b>UltraCalendarLook</b>.
		/// </summary>
		/// <param name="container">Container to associate with this new UltraCalendarLook</param>
		public UltraCalendarLook(System.ComponentModel.IContainer container)  : this()
		{
			this.container = container;
			if (this.container != null)
				this.container.Add(this);
		}		

		private void HookColorSchemeChanged(bool hook)
		{
			if (hook)
				Infragistics.Win.Office2007ColorTable.ColorSchemeChanged += new EventHandler(OnOffice2007ColorSchemeChanged);
			else
				Infragistics.Win.Office2007ColorTable.ColorSchemeChanged -= new EventHandler(OnOffice2007ColorSchemeChanged);
		}

        // This constructor should allow something to use the calendar look object
        // without exposing the full public API.  Intended for internal classes/projects.
        //
		internal UltraCalendarLook(object owner)
		{
			if (owner == null)
				throw new ArgumentException(
					Infragistics.Shared.SR.GetString("LE_ArgumentException_52"), 
					Infragistics.Shared.SR.GetString("LE_V2_Exception_136"));

			Type ownerType = owner.GetType();
			while (!Infragistics.Shared.DisposableObject.HasSamePublicKey(ownerType))
			{	
				//	any assemblies not owned by us the user can pass in anything
				if (ownerType != typeof(Component) && ownerType.IsSubclassOf(typeof(Component)))
					ownerType = ownerType.BaseType;
				else
					throw new ArgumentException(
						Infragistics.Shared.SR.GetString("LE_ArgumentException_52"),
						Infragistics.Shared.SR.GetString("LE_V2_Exception_136"));				
			}

			this.Reset();

			this.HookColorSchemeChanged(true);		
		}

		#endregion //Constructor(s)

		#region Public Properties

		#region About (Design-Time Only)
		/// <summary>
		/// {Documented Elsewhere (NCE, Licensing)} (Not used)
		/// </summary>
		[DesignOnly( true )]
		[Infragistics.Shared.LocalizedDescription("LD_UltraCalendarLook_P_About")]
		[Infragistics.Shared.LocalizedCategory("LC_Design")]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[ParenthesizePropertyName( true )]
		[Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(UITypeEditor))]
		public object About
		{
			get
			{
				return null;
			}
		}
		#endregion //About (Design-Time Only)	

		#region License

		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
		{
			get { return license; }
		}

		#endregion //License	
		#endregion //Public Properties

		#region Public Methods

		#region Reset
		/// <summary>
		/// Resets all look properties to their default values (as if they haven't been set).
		/// </summary>
		public void Reset()
		{
			// Clear the whole look
			//
			this.ResetActiveDayAppearance();
			this.ResetAllDayEventAppearance();
			this.ResetAlternateMonthAppearance();
			this.ResetAlternateMonthDayAppearance();
			this.ResetAlternateMonthHeaderAppearance();
			this.ResetAppearances();
			this.ResetAppointmentAppearance();
			this.ResetDayAppearance();
			this.ResetDayHeaderAppearance();
			this.ResetAlternateMonthDayHeaderAppearance();
			this.ResetDayOfWeekHeaderAppearance();
			this.ResetDayWithActivityAppearance();
			this.ResetHolidayAppearance();
			this.ResetMonthAppearance();
			this.ResetMonthHeaderAppearance();
			this.ResetNoteAppearance();
			this.ResetSelectedAppointmentAppearance();
			this.ResetSelectedDayAppearance();			
			this.ResetSelectedHolidayAppearance();
			this.ResetSelectedNoteAppearance();			
			this.ResetTrailingDayAppearance();
			this.ResetDaysOfMonthLook();
			this.ResetDaysOfWeekLook();
			this.ResetDaysOfYearLook();
			this.ResetWeeksOfYearLook();
			this.ResetMonthsOfYearLook();
			this.ResetYears();
			this.ResetTag();	  
			this.ResetMonthDayAppearance();
			this.ResetTodayAppearance();
			this.ResetWeekAppearance();
			this.ResetWeekHeaderAppearance();
			this.ResetScrollBarLook();
			// Appearances		
			this.ResetOwnerHeaderAppearance();
	
			// hot tracking header appearances
			this.ResetDayHeaderHotTrackingAppearance();
			this.ResetWeekHeaderHotTrackingAppearance();
		}
		#endregion //Reset	
	
		#region Get methods


		/// <summary>
		/// Retrieves the <see cref="Infragistics.Win.UltraWinSchedule.DayLook"/> that corresponds the the specified date.
		/// </summary>
		/// <param name="date">The date object that we are trying to locate.</param>
		/// <param name="createIfNull">Indicates that if a look object doesn't exist for the specified date then one should be created.</param>
		/// <returns>A <See cref="Infragistics.Win.UltraWinSchedule.DayLook"/> instance.</returns>
		public DayLook GetDayLook(DateTime date, bool createIfNull)
		{
			return this.GetYearLook(date.Year).MonthsOfYear[(YearMonthEnum)date.Month].DaysOfMonth.GetDayLook(date.Day, createIfNull);
		}

		/// <summary>
		/// Retrieves the <see cref="Infragistics.Win.UltraWinSchedule.YearLook"/> that corresponds the the specified year.
		/// </summary>
		/// <param name="year">The year number value that we are trying to locate.</param>
		/// <returns>A <see cref="Infragistics.Win.UltraWinSchedule.YearLook"/> instance.</returns>
		public YearLook GetYearLook(int year)
		{
			// ArgumentOutOfRangeExceptions can also be thrown by the DateTime object 
			// that we are using to get the values from.  To ensure that we base our exception
			// on the range of a System.DateTime object instantiate a DateTime object.
			if (year > DateTime.MaxValue.Year || year < DateTime.MinValue.Year)
			{
				StringBuilder exMessage = new StringBuilder();
				exMessage.Append("The year provided must be a valid year number between ");
				exMessage.Append(DateTime.MinValue.Year);
				exMessage.Append(" and ");
				exMessage.Append(DateTime.MaxValue.Year);
				exMessage.Append(".");
				
				throw new ArgumentOutOfRangeException(exMessage.ToString());
			}
			
			if (this.HasYearLook(year))
			{
				return (YearLook)this.YearLookHash[year.ToString()];
			}
			else
			{
				YearLook yl = new YearLook(this, year);
				this.YearLookHash.Add(year.ToString(), yl);
				yl.SubObjectPropChanged += this.SubObjectPropChangeHandler;

				return yl;
			}
		}



		internal bool HasYearLook(int year)
		{
			if( null != yearLookHash )
				return yearLookHash.ContainsKey( year.ToString() );

			return false;
		}

		/// <summary>
		/// Retrieves the <see cref="Infragistics.Win.UltraWinSchedule.MonthLook"/> that corresponds the the specified month and year.
		/// </summary>
		/// <param name="month">The month number value that we are trying to locate.</param>
		/// <param name="year">The year number value that we are trying to locate.</param>
		/// <returns>A <see cref="Infragistics.Win.UltraWinSchedule.MonthLook"/> instance.</returns>
		public MonthLook GetMonthLook(int month, int year)
		{
			return this.GetYearLook(year).MonthsOfYear[(YearMonthEnum)month];
		}

		/// <summary>
		/// Retrieves the <see cref="Infragistics.Win.UltraWinSchedule.MonthLook"/> that corresponds the the specified month and year.
		/// </summary>
		/// <param name="month">An enumeration value indicating which month to find.</param>
		/// <param name="year">The year number value that we are trying to locate.</param>
		/// <returns>A <see cref="Infragistics.Win.UltraWinSchedule.MonthLook"/> instance.</returns>
		public MonthLook GetMonthLook(YearMonthEnum month, int year)
		{
			return this.GetYearLook(year).MonthsOfYear[month];
		}

		/// <summary>
		/// Retrieves the <see cref="Infragistics.Win.UltraWinSchedule.MonthLook"/> that corresponds the the specified date.
		/// </summary>
		/// <param name="date">The date value that we are trying to locate.</param>
		/// <returns>A <see cref="Infragistics.Win.UltraWinSchedule.MonthLook"/> instance.</returns>
		public MonthLook GetMonthLook(DateTime date)
		{
			return this.GetYearLook(date.Year).MonthsOfYear[(YearMonthEnum)date.Month];
		}

		/// <summary>
		/// Retrieves the <see cref="Infragistics.Win.UltraWinSchedule.WeekLook"/> that corresponds the the specified week and year.
		/// </summary>
		/// <param name="week">The week number value that we are trying to locate.</param>
		/// <param name="year">The year number value that we are trying to locate.</param>
		/// <returns>A <see cref="Infragistics.Win.UltraWinSchedule.WeekLook"/> instance.</returns>
		public WeekLook GetWeekLook(int week, int year)
		{
			return this.GetYearLook(year).WeeksOfYear[week];
		}

		/// <summary>
		/// Retrieves the <see cref="Infragistics.Win.UltraWinSchedule.WeekLook"/> that corresponds the the specified date.
		/// </summary>
		/// <param name="date">The date value that we are trying to locate.</param>
		/// <param name="calendarInfo">The <see cref="Infragistics.Win.UltraWinSchedule.UltraCalendarInfo"/> used to get general information about the calendar.</param>
		/// <returns>A <see cref="Infragistics.Win.UltraWinSchedule.WeekLook"/> instance.</returns>
		public WeekLook GetWeekLook(DateTime date, UltraCalendarInfo calendarInfo)
		{
			if (calendarInfo == null)
				throw new ArgumentNullException(Infragistics.Shared.SR.GetString("LE_ArgumentNullException_52"));
			
			int year = date.Year;
			int weekOfYear = calendarInfo.GetWeekNumberForDate(date, out year);
			return this.GetYearLook(year).WeeksOfYear[weekOfYear];
		}

		#endregion //Get methods

		#region Load, Save code
		/// <summary>
		/// Loads the <b>UltraCalendarLook</b> from a stream that contains a binary <b>UltraCalendar</b> settings file at a specified
		/// <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.
		/// </summary>
		/// <param name="stream">A stream that contains the <strong>UltraCalendar</strong> settings file</param>
		/// <param name="categories">A <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> representing the set of properties that should be loaded from the settings stream.</param>
		/// <remarks>
		/// <p class="body">An <strong>UltraCalendarLook</strong> instance can store any set of its properties (appearances) into a binary file 
		/// via the <b>Save</b> method (see below).&nbsp; This method allows the retrieval from a binary settings file of 
		/// the appearances stored in a particular <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.&nbsp; Categories 
		/// are additive in their effect.&nbsp; For instance, if a value of 'CalendarLookCategories.Layout + 
		/// CalendarLookCategories.ColumnAppearances' were passed as the <i>category</i> parameter value for the Load method, the layout-
		/// related properties and the column-related properties would be loaded from the binary settings file.&nbsp; The rest of 
		/// properties would retain their current property values.</p> 
		/// </remarks>
		public void Load(System.IO.Stream stream, CalendarLookCategories categories)
		{
			//An empty flags enum for flags means we should do nothing	
			if (categories == CalendarLookCategories.None)
				return;
			//Retrive the Binary formatter and load the look
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
			formatter.Binder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();

			CalendarLookStreamerAllProps tempLook = formatter.Deserialize(stream) as CalendarLookStreamerAllProps;
			if (tempLook != null)
			{				
				this.DeSerializationHelper(tempLook, categories);
			}			
			 
			// Fire the calendarlookchanged event, with PropertyIds.CalendarLookStreamer property id
			// which calendar will use this look will resend all role info when is gets this event		   
			//
			this.FireCalendarLookChangedHelper(null, PropertyIds.CalendarLookStreamer);
			
		}
		/// <summary>
		/// Loads the <b>UltraCalendarLook</b> from a binary <b>UltraCalendar</b> settings file at a specified
		/// <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.
		/// </summary>
		/// <param name="filename">The name of the file to load the settings from, in a <i>Binary</i> format
		/// </param>
		/// <param name="categories">A <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> value indicating the properties to load from the file</param>
		/// <remarks>
		/// <p class="body">An <strong>UltraCalendarLook</strong> instance can store any set of its properties (appearances) into a binary file 
		/// via the <b>Save</b> method (see below).&nbsp; This method allows the retrieval from a binary settings file of 
		/// the appearances stored in a particular <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.&nbsp; Categories 
		/// are additive in their effect.&nbsp; For instance, if a value of 'CalendarLookCategories.Layout + 
		/// CalendarLookCategories.ColumnAppearances' were passed as the <i>category</i> parameter value for the Load method, the layout-
		/// related properties and the column-related properties would be loaded from the binary settings file.&nbsp; The rest of 
		/// properties would retain their current property values.</p> 
		/// </remarks>
		public void Load(string filename, CalendarLookCategories categories)
		{
			using (FileStream stream = new FileStream(filename, FileMode.Open, System.IO.FileAccess.Read))
			{
				this.Load(stream, categories);
			}
		}

		/// <summary>
		/// Saves the <b>UltraCalendarLook</b> in binary format at a specified
		/// <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.
		/// </summary>
		/// <param name="stream">The stream on which we will save the settings into a <i>binary</i> settings format</param>
		/// <param name="categories">A <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> representing the set of 
		/// properties that should be saved to the settings stream</param>
		/// <remarks>
		/// <p class="body">An <strong>UltraCalendarLook</strong> instance can store any set of its properties (appearances) into a 
		/// stream.&nbsp; The <b>Save</b> method
		/// allows the storing of the appearances on a particular <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> into the settings stream.&nbsp; 
		/// Categories are additive in their effect.&nbsp; For instance, if a value of '<i>CalendarLookCategories.Layout + 
		/// CalendarLookCategories.ColumnAppearances</i>' were passed as the <i>category</i> parameter 
		/// value for the <i>Save</i> method, the layout-related properties and the column-related properties would be 
		/// saved to the settings stream.</p> 
		/// </remarks>
		public void Save(System.IO.Stream stream, CalendarLookCategories categories)	
		{
			//An empty flags enum for flags means we should do nothing	
			if (categories == CalendarLookCategories.None)
				return;

			//Create the Streamer object with all the data from the look object
			CalendarLookStreamerAllProps tempLook = new CalendarLookStreamerAllProps(this, categories);
			
			//Retrieve the binary formatter and save the object
			BinaryFormatter Formatter = new BinaryFormatter();
			Formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
			Formatter.Serialize(stream, tempLook);

		}

		/// <summary>
		/// Saves the <b>UltraCalendarLook</b> in binary now at a specified
		/// <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.
		/// </summary>
		/// <param name="filename">The name of the file to save the settings in a <i>binary</i> format</param>
		/// <param name="categories">A <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> value indicating the properties to save to the file</param>
		/// <remarks>
		/// <p class="body">An <strong>UltraCalendarLook</strong> instance can store any set of its properties (appearances) into a 
		/// file.&nbsp; The <b>Save</b> method
		/// allows the storing of the appearances on a particular <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> into the settings file.&nbsp; 
		/// Categories are additive in their effect.&nbsp; For instance, if a value of '<i>CalendarLookCategories.Layout + 
		/// CalendarLookCategories.ColumnAppearances</i>' were passed as the <i>category</i> parameter 
		/// value for the <i>Save</i> method, the layout-related properties and the column-related properties would be 
		/// saved to the settings file.</p> 
		/// </remarks>
		public void Save(string filename, CalendarLookCategories categories)
		{
			using (FileStream stream = new FileStream(filename, FileMode.Create, System.IO.FileAccess.Write))
			{
				this.Save(stream, categories);
			}
		}
		
		#endregion //Load, Save code

		#region Xml 
		/// <summary>
		/// Loads the <b>UltraCalendarLook</b> from a stream that contains an xml <b>UltraCalendar</b> settings file at a specified
		/// <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.
		/// </summary>
		/// <param name="stream">A stream that contains the <strong>UltraCalendar</strong> settings file</param>
		/// <param name="categories">A <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> representing the set of properties that should be loaded from the settings stream.</param>
		/// <remarks>
		/// <p class="body">An <strong>UltraCalendarLook</strong> instance can store any set of its properties (appearances) into an 
		/// xml file
		/// via the <b>Save</b> method (see below).&nbsp; This method allows the retrieval from a settings file (<i>xml</i> to <i>xml</i>, 
		/// or <i>binary</i> to <i>binary</i>) of 
		/// the appearances stored in a particular <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.&nbsp; Categories 
		/// are additive in their effect.&nbsp; For instance, if a value of 'CalendarLookCategories.Layout + 
		/// CalendarLookCategories.ColumnAppearances' were passed as the <i>category</i> parameter value for the Load method, the layout-
		/// related properties and the column-related properties would be loaded from the xml settings file.&nbsp; The rest of 
		/// properties would retain their current property values.</p> 
		/// </remarks>
		public void LoadFromXml( System.IO.Stream stream, CalendarLookCategories categories )
		{
			//An empty flags enum for flags means we should do nothing	
			if (categories == CalendarLookCategories.None)
				return;
			//Retrieve the Soap formatter and load the look
			SoapFormatter formatter = new SoapFormatter();	
			formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;	
			formatter.Binder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();

			CalendarLookStreamerAllProps tempLook = formatter.Deserialize(stream) as CalendarLookStreamerAllProps;
			if (tempLook != null)
			{				
				this.DeSerializationHelper(tempLook, categories);
			}

			// Fire the calendarlookchanged event, with PropertyIds.CalendarLookStreamer property id
			// which calendar will use this look will resend all role info when is gets this event		   
			//
			this.FireCalendarLookChangedHelper(null, PropertyIds.CalendarLookStreamer);
			
		}
		/// <summary>
		/// Loads the <b>UltraCalendarLook</b> from an XML file that contains an <b>UltraCalendar</b> settings file at a specified
		/// <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.
		/// </summary>
		/// <param name="filename">The name of the file to load the settings from, in an <i>xml</i> format
		/// </param>
		/// <param name="categories">A <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> value indicating the properties to load from the file</param>
		/// <remarks>
		/// <p class="body">An <strong>UltraCalendarLook</strong> instance can store any set of its properties (appearances) into a file 
		/// via the <b>Save</b> method (see below).&nbsp; This method allows the retrieval from a settings file (<i>xml</i> to <i>xml</i>, 
		/// or <i>binary</i> to <i>binary</i>) of 
		/// the appearances stored in a particular <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.&nbsp; Categories 
		/// are additive in their effect.&nbsp; For instance, if a value of 'CalendarLookCategories.Layout + 
		/// CalendarLookCategories.ColumnAppearances' were passed as the <i>category</i> parameter value for the Load method, the layout-
		/// related properties and the column-related properties would be loaded from the xml settings file.&nbsp; The rest of 
		/// properties would retain their current property values.</p> 
		/// </remarks>
		public void LoadFromXml( string filename, CalendarLookCategories categories )
		{
			using (FileStream stream = new FileStream(filename, FileMode.Open, System.IO.FileAccess.Read))
			{
				this.LoadFromXml(stream, categories);
			}
		}

		/// <summary>
		/// Saves the <b>UltraCalendarLook</b> in xml to an XML file at a specified
		/// <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.
		/// </summary>
		/// <param name="filename">The name of the file to save the settings in a <i>xml</i> format</param>
		/// <param name="categories">A <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> value indicating the properties to save to the file</param>
		/// <remarks>
		/// <p class="body">An <strong>UltraCalendarLook</strong> instance can store any set of its properties (appearances) into a 
		/// file.&nbsp; The <b>Save</b> method
		/// allows the storing of the appearances on a particular <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> into the settings file.&nbsp; 
		/// Categories are additive in their effect.&nbsp; For instance, if a value of '<i>CalendarLookCategories.Layout + 
		/// CalendarLookCategories.ColumnAppearances</i>' were passed as the <i>category</i> parameter 
		/// value for the <i>Save</i> method, the layout-related properties and the column-related properties would be 
		/// saved to the settings file.</p> 
		/// </remarks>
		public void SaveAsXml(string filename, CalendarLookCategories categories)
		{
			using (FileStream stream = new FileStream(filename, FileMode.Create, System.IO.FileAccess.Write))
			{
				this.SaveAsXml(stream, categories);
			}
		}
		
		/// <summary>
		/// Saves the <b>UltraCalendarLook</b> in xml at a specified
		/// <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/>.
		/// </summary>
		/// <param name="stream">The stream on which we will save the settings into a <i>xml</i> settings format</param>
		/// <param name="categories">A <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> representing the set of 
		/// properties that should be saved to the settings stream</param>
		/// <remarks>
		/// <p class="body">An <strong>UltraCalendarLook</strong> instance can store any set of its properties (appearances) into a 
		/// stream.&nbsp; The <b>Save</b> method
		/// allows the storing of the appearances on a particular <see cref="Infragistics.Win.UltraWinSchedule.CalendarLookCategories"/> into the settings stream.&nbsp; 
		/// Categories are additive in their effect.&nbsp; For instance, if a value of '<i>CalendarLookCategories.Layout + 
		/// CalendarLookCategories.ColumnAppearances</i>' were passed as the <i>category</i> parameter 
		/// value for the <i>Save</i> method, the layout-related properties and the column-related properties would be 
		/// saved to the settings stream.</p> 
		/// </remarks>
		public void SaveAsXml(System.IO.Stream stream, CalendarLookCategories categories)
		{
			
			//An empty flags enum for flags means we should do nothing	
			if (categories == CalendarLookCategories.None)
				return;
			//Create the Streamer object with all the data from the look object
			CalendarLookStreamerAllProps tempLook = new CalendarLookStreamerAllProps(this, categories);

			//Retrieve the Soap formatter and save the object
			SoapFormatter Formatter = new SoapFormatter();		
			Formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
			Formatter.Serialize(stream, tempLook);

			
		}

		#endregion //Xml
		
		#region ResolveMonthAppearance
		private void internalResolveMonthAppearance(UltraScheduleControlRoleBase componentRole, YearMonthEnum month, int year, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool alternateMonth)
		{
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			// build a list of the roles that will resolve appearances for this method.
			// we always need the day to resolve the appearance.  
			// Note you can't resolve AppearancePropFlags w/ AppearancePropFlags.All so there's no need to append ScheduleRole.All.
			UIRole componentUIRole = null;
			RoleState stateToResolve = RoleState.Normal;
			if (componentRole != null)
			{
				ResolutionOrderInfo orderInfo = componentRole.GetResolutionOrderInfo();

				useStyleBefore = orderInfo.UseStyleBefore;
				useControlInfo = orderInfo.UseControlInfo;
				useStyleAfter = orderInfo.UseStyleAfter;

				componentUIRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleMonth);
			}

			if (useControlInfo)
			{
				// find the month look, and incorporate it's appearance
				MonthLook monthLook = null;
				if (this.YearExists(year)
					&& this.GetYearLook(year).MonthsOfYear.Exists((int)month)
					&& this.GetMonthLook((int)month, year).HasAppearance)
				{
					monthLook = this.GetMonthLook((int)month, year);
					monthLook.Appearance.MergeData(ref appearance, ref requestedPropFlags);
					if (requestedPropFlags == 0)
						return;
				}

				if (null != this.monthsOfYearLook && this.MonthsOfYearLook.Exists((int)month)
					&& this.MonthsOfYearLook[month].HasAppearance)
				{
					monthLook = this.MonthsOfYearLook[month];
					monthLook.Appearance.MergeData(ref appearance, ref requestedPropFlags);
					if (requestedPropFlags == 0)
						return;
				}
			}

			// AlternateMonthAppearance
			if (alternateMonth)
			{
				stateToResolve = RoleState.AlternateItem;

				//AppStylist - resolve by using the style before properties
				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(componentUIRole, stateToResolve, ref appearance, ref requestedPropFlags);

				// then resolve from appearance obects in the control
				if (useControlInfo)
				{
					if (this.HasAlternateMonthAppearance)
						this.AlternateMonthAppearance.MergeData(ref appearance, ref requestedPropFlags);
				}

				// AppStylist - this time use the style after properties
				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(componentUIRole, stateToResolve, ref appearance, ref requestedPropFlags);

				// reset to norma
				stateToResolve = RoleState.Normal;

				if (requestedPropFlags == 0)
					return;
			}
			
			
			if (useControlInfo)
			{
				// thenResolve from the YearLook
				if (this.YearExists(year)
					&& this.GetYearLook(year).HasMonthAppearance)
				{
					this.GetYearLook(year).MonthAppearance.MergeData(ref appearance, ref requestedPropFlags);
					if (requestedPropFlags == 0)
						return;
				}
			}

			stateToResolve = RoleState.Normal;

			//AppStylist - resolve by using the style before properties
			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(componentUIRole, stateToResolve, ref appearance, ref requestedPropFlags);

			// then resolve from appearance obects in the control
			if (useControlInfo)
			{
				if (this.HasMonthAppearance)
				{
					this.MonthAppearance.MergeData(ref appearance, ref requestedPropFlags);
					if (requestedPropFlags == 0)
						return;
				}
			}

			//AppStylist - resolve using the style after properties
			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(componentUIRole, stateToResolve, ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Given incomplete appearance data and prop flags, will resolve the rest from the month look objects.  
		/// If completelyResolve is false, then it will return.  If true, it will resolve the rest from defaults
		/// (which are somewhat generic).
		/// </summary>
		/// <param name="componentRole">the ui role from the calendar</param>
		/// <param name="completelyResolve">completely resolve</param>
		/// <param name="month">month</param>
		/// <param name="year">year of the given month</param>
		/// <param name="alternateMonth">Whether the month is generic, or an alternate month</param>
		/// <param name="appearance">The incomplete appearance</param>
		/// <param name="requestedPropFlags">The incomplete/requested props needed to be resolved.  Will return unflagged properties</param>
		public void ResolveMonthAppearance(UltraScheduleControlRoleBase componentRole, YearMonthEnum month, int year, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool alternateMonth, bool completelyResolve)
		{
			if (completelyResolve)
				this.ResolveMonthAppearance(componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth);
			else
				this.internalResolveMonthAppearance(componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth);
		}

		/// <summary>
		/// Given incomplete appearance data and prop flags, will resolve the rest from the month look objects, and if that isn't 
		/// enough, then it resolves there from default values.
		/// </summary>
		/// <param name="componentRole">The role the calendar will resolve against</param>
		/// <param name="month">month</param>
		/// <param name="year">year of the given month</param>
		/// <param name="alternateMonth">Whether the month is generic, or an alternate month</param>
		/// <param name="appearance">The incomplete appearance data.</param>
		/// <param name="requestedPropFlags">The props needed on the appearance data (which they don't have or appear to have)</param>
		public void ResolveMonthAppearance(UltraScheduleControlRoleBase componentRole, YearMonthEnum month, int year, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool alternateMonth)
		{
			this.internalResolveMonthAppearance(componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth);
			if (requestedPropFlags ==0)
				return;

			this.ResolveRemainingMonthAppearance(ref appearance, ref requestedPropFlags, alternateMonth);
		}

		/// <summary>
		/// This resolves the appearance from the month look objects.  Afterwards, it merges with the default
		/// appearance data.  Finally, it resolves it from the defaults objects.
		/// </summary>
		/// <param name="componentRole">The role the calendar will resolve against</param>
		/// <param name="month">month</param>
		/// <param name="year">year of the given month</param>
		/// <param name="alternateMonth">Whether the month is generic, or an alternate month</param>
		/// <param name="appearance">The incomplete appearance data.</param>
		/// <param name="requestedPropFlags">The props needed on the appearance data (which they don't have or appear to have)</param>
		/// <param name="defaultAppData">The default appearance data (for the day look)</param>
		public void ResolveMonthAppearance(UltraScheduleControlRoleBase componentRole, YearMonthEnum month, int year, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool alternateMonth, ref AppearanceData defaultAppData)
		{
			this.internalResolveMonthAppearance(componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth);
			if (requestedPropFlags ==0)
				return;

			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);
			if (requestedPropFlags == 0)
				return;

			this.ResolveRemainingMonthAppearance(ref appearance, ref requestedPropFlags, alternateMonth);
		}

		/// <summary>
		/// Given incomplete appearance data and prop flags, will resolve the rest from default values.
		/// </summary>
		/// <param name="appData">The incomplete appearance data</param>
		/// <param name="requestedProps">The necessary requested properties</param>
		/// <param name="alternateMonth">Whether it's an alternate month or not</param>
		private void ResolveRemainingMonthAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool alternateMonth)
		{
			if (requestedProps == 0)
				return;

			if ((AppearancePropFlags.ForeColor & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
			{
				appData.ForeColor = SystemColors.WindowText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ((AppearancePropFlags.BackColor & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				if (alternateMonth)
					appData.BackColor = SystemColors.ControlLight;
				else
					appData.BackColor = SystemColors.Window;

				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ((AppearancePropFlags.BorderColor & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
			{
				appData.BorderColor = SystemColors.WindowFrame;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			if ((AppearancePropFlags.TextHAlign & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
			{
				appData.TextHAlign = Infragistics.Win.HAlign.Right;
				requestedProps ^= AppearancePropFlags.TextHAlign;
			}
			if (requestedProps == 0)
				return;

			this.ResolveRemainingDefaults(ref appData, ref requestedProps);
		}		
		#endregion //ResolveMonthAppearance

		#region ResolveMonthHeaderAppearance
		private void internalResolveMonthHeaderAppearance(UltraScheduleControlRoleBase componentRole, YearMonthEnum month, int year, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool alternateMonth)
		{
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			// build a list of the roles that will resolve appearances for this method.
			// we always need the day to resolve the appearance.  
			// Note you can't resolve AppearancePropFlags w/ AppearancePropFlags.All so there's no need to append ScheduleRole.All.
			UIRole componentUIRole = null;
			RoleState stateToResolve = RoleState.Normal;
			if (componentRole != null)
			{
				ResolutionOrderInfo orderInfo = componentRole.GetResolutionOrderInfo();

				useStyleBefore = orderInfo.UseStyleBefore;
				useControlInfo = orderInfo.UseControlInfo;
				useStyleAfter = orderInfo.UseStyleAfter;

				componentUIRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleMonthHeader);
			}

			if (useControlInfo)
			{
				// find the month look, and incorporate it's appearance
				MonthLook monthLook = null;
				if (this.YearExists(year)
					&& this.GetYearLook(year).MonthsOfYear.Exists((int)month)
					&& this.GetMonthLook((int)month, year).HasHeaderAppearance)
				{
					monthLook = this.GetMonthLook((int)month, year);
					monthLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
					if (requestedPropFlags == 0)
						return;
				}

				if (null != this.monthsOfYearLook && this.MonthsOfYearLook.Exists((int)month)
					&& monthsOfYearLook[month].HasHeaderAppearance)
				{
					monthLook = monthsOfYearLook[month];
					monthLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
					if (requestedPropFlags == 0)
						return;
				}
			}

			// AlternateMonthHeaderAppearance
			if (alternateMonth)
			{
				stateToResolve = RoleState.AlternateItem;

				// AppStylist - use style properties from roles to resolve appearance
				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(componentUIRole, stateToResolve, ref appearance, ref requestedPropFlags);

				// resolve appearance if we use the control's appearance
				if (useControlInfo)
				{
					if (this.HasAlternateMonthHeaderAppearance)
						this.AlternateMonthHeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
				}

				// AppStylist - use role style props again.
				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(componentUIRole, stateToResolve, ref appearance, ref requestedPropFlags);

				// reset to norma
				stateToResolve = RoleState.Normal;
				if (requestedPropFlags == 0)
					return;
			}
			
			// thenResolve from the YearLook
			if (useControlInfo)
			{
				if (this.YearExists(year)
					&& this.GetYearLook(year).HasMonthHeaderAppearance)
				{
					this.GetYearLook(year).MonthHeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
					if (requestedPropFlags == 0)
						return;
				}
			}

			// resolve the appearance using appearance settings from the control.
			// this is done in a method because we resolve i at a day of week level differently.
			this.ResolveBaseMonthHeaderAppearance(componentUIRole, ref appearance, ref requestedPropFlags, useStyleBefore, useStyleAfter, useControlInfo);
		}

		internal void ResolveBaseMonthHeaderAppearance(UIRole role, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool useStyleBefore, bool useStyleAfter, bool useControlInfo)
		{
			// AppStylist Roles - only resolve 'normal' state appearances since we don't have a hot tracking/selected notion here.
			RoleState stateToResolve = RoleState.Normal;

			// Check useStyleBefore flag before styling
			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(role, stateToResolve, ref appearance, ref requestedPropFlags);

			// then resolve from appearance objects in the control
			if (useControlInfo && this.HasMonthHeaderAppearance)
				this.MonthHeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

			// AppStylist - resolve appearance using style properties 
			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(role, stateToResolve, ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Given incomplete appearance data and prop flags, will resolve the rest from the month header look objects.  
		/// If completelyResolve is false, then it will return.  If true, it will resolve the rest from defaults
		/// (which are somewhat generic).
		/// </summary>
		/// <param name="componentRole">The ui role from the calendar</param>
		/// <param name="completelyResolve">completely resolve</param>
		/// <param name="month">month</param>
		/// <param name="year">year of the given month</param>
		/// <param name="alternateMonth">Whether the month is generic, or an alternate month</param>
		/// <param name="appearance">The incomplete appearance</param>
		/// <param name="requestedPropFlags">The incomplete/requested props needed to be resolved.  Will return unflagged properties</param>
		public void ResolveMonthHeaderAppearance(UltraScheduleControlRoleBase componentRole, YearMonthEnum month, int year, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool alternateMonth, bool completelyResolve)
		{
			if (completelyResolve)
				this.ResolveMonthHeaderAppearance(componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth);
			else
				this.internalResolveMonthHeaderAppearance(componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth);
		}
		
		/// <summary>
		/// This resolves the appearance from the month header look objects.  Afterwards, it resolves it from the defaults objects.
		/// </summary>
		/// <param name="componentRole">the ui role from the calendar</param>
		/// <param name="month">month</param>
		/// <param name="year">year of the given month</param>
		/// <param name="alternateMonth">Whether the month is generic, or an alternate month</param>
		/// <param name="appearance">The incomplete appearance data.</param>
		/// <param name="requestedPropFlags">The props needed on the appearance data (which they don't have or appear to have)</param>
		public void ResolveMonthHeaderAppearance(UltraScheduleControlRoleBase componentRole, YearMonthEnum month, int year, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool alternateMonth)
		{
			this.internalResolveMonthHeaderAppearance(componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth);
			if ( requestedPropFlags == 0 )
				return;

			this.ResolveRemainingMonthHeaderAppearance(ref appearance, ref requestedPropFlags);
		}
		
		/// <summary>
		/// This resolves the appearance from the month header look objects.  Afterwards, it merges with the default
		/// appearance data.  Finally, it resolves it from the defaults objects.
		/// </summary>
		/// <param name="componentRole">the ui role from the calendar</param>
		/// <param name="month">month</param>
		/// <param name="year">year of the given month</param>
		/// <param name="alternateMonth">Whether the month is generic, or an alternate month</param>
		/// <param name="appearance">The incomplete appearance data.</param>
		/// <param name="requestedPropFlags">The props needed on the appearance data (which they don't have or appear to have)</param>
		/// <param name="defaultAppData">The default appearance data (for the day look)</param>
		public void ResolveMonthHeaderAppearance(UltraScheduleControlRoleBase componentRole, YearMonthEnum month, int year, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool alternateMonth, ref AppearanceData defaultAppData)
		{
			this.internalResolveMonthHeaderAppearance(componentRole, month, year, ref appearance, ref requestedPropFlags, alternateMonth);
			if ( requestedPropFlags ==0 )
				return;

			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);
			if ( requestedPropFlags ==0 )
				return;

			this.ResolveRemainingMonthHeaderAppearance(ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Given incomplete appearance data and prop flags, will resolve the rest from default values.
		/// </summary>
		/// <param name="appData">The incomplete appearance data</param>
		/// <param name="requestedProps">The necessary requested properties</param>
		private void ResolveRemainingMonthHeaderAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			if ((AppearancePropFlags.ForeColor & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
			{
				appData.ForeColor = SystemColors.ControlText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ((AppearancePropFlags.BackColor & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				appData.BackColor = SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ((AppearancePropFlags.BorderColor & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
			{
				appData.BorderColor = SystemColors.ControlText;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			if ((AppearancePropFlags.ImageHAlign & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign))
			{
				appData.ImageHAlign = Infragistics.Win.HAlign.Left;
				requestedProps ^= AppearancePropFlags.ImageHAlign;
			}
			if (requestedProps == 0)
				return;

			this.ResolveRemainingDefaults(ref appData, ref requestedProps);
		}		
		#endregion //ResolveMonthHeaderAppearance

		#region ResolveDayOfWeekHeaderAppearance
		private void internalResolveDayOfWeekHeaderAppearance(UltraScheduleControlRoleBase componentRole, DayOfWeekEnum dayOfWeek, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags)
		{
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			// build a list of the roles that will resolve appearances for this method.  
			// we always need the day to resolve the appearance.  
			// Note you can't resolve AppearancePropFlags w/ AppearancePropFlags.All so there's no need to append ScheduleRole.All.
			UIRole componentUIRole = null;
			RoleState stateToResolve = RoleState.Normal;
			if (componentRole != null)
			{
				ResolutionOrderInfo orderInfo = componentRole.GetResolutionOrderInfo();

				useStyleBefore = orderInfo.UseStyleBefore;
				useControlInfo = orderInfo.UseControlInfo;
				useStyleAfter = orderInfo.UseStyleAfter;

				componentUIRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDayOfWeekHeader);
			}

			if (useControlInfo)
			{
				// find the day look, and incorporate it's appearance
				if (null != this.daysOfWeekLook && this.daysOfWeekLook.Exists((int)dayOfWeek) 
					&& this.daysOfWeekLook[dayOfWeek].HasHeaderAppearance)
				{
					this.daysOfWeekLook[dayOfWeek].HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
					if (requestedPropFlags ==0)
						return;
				}
			}

			// AppStylist - resolve appearance using role properites
			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(componentUIRole, stateToResolve, ref appearance, ref requestedPropFlags);

			// then resolve from appearance objects in the control
			if (useControlInfo)
			{
				if (this.HasDayOfWeekHeaderAppearance)
				{
					this.DayOfWeekHeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
					if (requestedPropFlags ==0)
						return;
				}
			}

			// AppStylist - resolve appearance using role properites
			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(componentUIRole, stateToResolve, ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Given incomplete appearance data and prop flags, will resolve the rest from the day header look objects.  
		/// If completelyResolve is false, then it will return.  If true, it will resolve the rest from defaults
		/// (which are somewhat generic).
		/// </summary>
		/// <param name="componentRole">the ui role from the calendar</param>
		/// <param name="completelyResolve">completely resolve</param>
		/// <param name="dayOfWeek">dayOfWeek enumerated value.</param>
		/// <param name="appearance">The incomplete appearance</param>
		/// <param name="requestedPropFlags">The incomplete/requested props needed to be resolved.  Will return unflagged properties</param>
		public void ResolveDayOfWeekHeaderAppearance(UltraScheduleControlRoleBase componentRole, DayOfWeekEnum dayOfWeek, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, bool completelyResolve)
		{
			if (completelyResolve)
				this.ResolveDayOfWeekHeaderAppearance(componentRole, dayOfWeek, ref appearance, ref requestedPropFlags);
			else
				this.internalResolveDayOfWeekHeaderAppearance(componentRole, dayOfWeek, ref appearance, ref requestedPropFlags);
		}
		
		/// <summary>
		/// This resolves the appearance from the day header look objects.  Afterwards, it resolves it from the defaults objects.
		/// </summary>
		/// <param name="componentRole">the ui role from the calendar</param>
		/// <param name="dayOfWeek">dayOfWeek enumerated value.</param>
		/// <param name="appearance">The incomplete appearance data.</param>
		/// <param name="requestedPropFlags">The props needed on the appearance data (which they don't have or appear to have)</param>
		public void ResolveDayOfWeekHeaderAppearance(UltraScheduleControlRoleBase componentRole, DayOfWeekEnum dayOfWeek, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags)
		{
			this.internalResolveDayOfWeekHeaderAppearance(componentRole, dayOfWeek, ref appearance, ref requestedPropFlags);
			if (requestedPropFlags ==0)
				return;

			this.ResolveRemainingDayOfWeekHeaderAppearance(ref appearance, ref requestedPropFlags);
		}
		
		/// <summary>
		/// This resolves the appearance from the day header look objects.  Afterwards, it merges with the default
		/// appearance data.  Finally, it resolves it from the defaults objects.
		/// </summary>
		/// <param name="componentRole">the ui role from the calendar</param>
		/// <param name="dayOfWeek">dayOfWeek enumerated value.</param>
		/// <param name="appearance">The incomplete appearance data.</param>
		/// <param name="requestedPropFlags">The props needed on the appearance data (which they don't have or appear to have)</param>
		/// <param name="defaultAppData">The default appearance data (for the day look)</param>
		public void ResolveDayOfWeekHeaderAppearance(UltraScheduleControlRoleBase componentRole, DayOfWeekEnum dayOfWeek, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, ref AppearanceData defaultAppData)
		{
			this.internalResolveDayOfWeekHeaderAppearance(componentRole, dayOfWeek, ref appearance, ref requestedPropFlags);
			if (requestedPropFlags ==0)
				return;

			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);
			if ( requestedPropFlags ==0 )
				return;

			this.ResolveRemainingDayOfWeekHeaderAppearance(ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Given incomplete appearance data and prop flags, will resolve the rest from default values.
		/// </summary>
		/// <param name="appData">The incomplete appearance data</param>
		/// <param name="requestedProps">The necessary requested properties</param>
		private void ResolveRemainingDayOfWeekHeaderAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{

			if ((AppearancePropFlags.ForeColor & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
			{
				appData.ForeColor = SystemColors.ControlText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ((AppearancePropFlags.BackColor & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				appData.BackColor = SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ((AppearancePropFlags.BorderColor & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
			{
				appData.BorderColor = SystemColors.ControlText;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			if ((AppearancePropFlags.ImageHAlign & requestedProps) != 0 && !appData.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign))
			{
				appData.ImageHAlign = Infragistics.Win.HAlign.Left;
				requestedProps ^= AppearancePropFlags.ImageHAlign;
			}
			if (requestedProps == 0)
				return;

			this.ResolveRemainingDefaults(ref appData, ref requestedProps);
		}		
		#endregion //ResolveDayOfWeekHeaderAppearance
		

		#endregion // Public Methods

	}

	#endregion // UltraCalendarLook
}
