using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Implementation of constituent UI UIElements.
	/// </summary>

	#region AppointmentLocationTextUIElement Class

	/// <summary>
	/// UIElement used to draw the location area within the UltraMonthViewMultiDay control.
	/// </summary>
	public class AppointmentLocationTextUIElement : TextUIElement
	{
		/// <summary>
		/// Constructor that initializes a new instance of the <b>Infragistics.Win.UltraWinSchedule.AppointmentLocationTextUIElement</b> class.
		/// </summary>
		/// <param name="parent">
		/// The parent Infragistics.Win.UIElement of this element.
		/// </param>
		/// <param name="text">Text to be displayed by the element.</param>
		public AppointmentLocationTextUIElement( UIElement parent, string text )
			: base( parent, text )
		{
		}

		/// <summary>
		/// Method that initializes the property values of the UIElement.
		/// </summary>
		/// <param name="appearance">
		/// The resolved appearance for the UIElement.
		/// </param>
		/// <param name="requestedProps">
		/// The AppearanceProp enumeration lists all of the appearance properties that need resolving.
		/// </param>
		protected override void InitAppearance( ref AppearanceData appearance,
											ref AppearancePropFlags requestedProps )
		{
			appearance.FontData.Bold		= DefaultableBoolean.False;
			// Clearing the FontData flag stops any later resolution from overriding the non-bold
			// font.
			requestedProps					&= ~(AppearancePropFlags.FontData);
		}
	}

	#endregion //AppointmentLocationTextUIElement Class

	#region DayOfWeekTextUIElement Class

	/// <summary>
	/// UIElement used to draw the header area within the UltraMonthViewMultiDay control.
	/// </summary>
	public class DayOfWeekTextUIElement : TextUIElement
	{
		private DateTime date							= DateTime.MinValue;

		#region Constructor

		/// <summary>
		/// Constructor that initializes a new instance of the Infragistics.Win.UltraWinSchedule.TextUIElement class.
		/// </summary>
		/// <param name="parent">
		/// The parent Infragistics.Win.UIElement of this element.
		/// </param>
		/// <param name="text">Text to be displayed by the element.</param>
		public DayOfWeekTextUIElement(UIElement parent, string text, HAlign hAlign, VAlign vAlign) 
			: base( parent, text )
		{
			Initialize(text, hAlign, vAlign);
		}

		#endregion Constructor

		#region Initialize
		
		public void Initialize(string text, HAlign hAlign, VAlign vAlign)
		{
			this.Text				= text;
			base.TextHAlign			= hAlign;
			base.TextVAlign			= vAlign;

			// The date comes from the parent's context, so the parent must be set before
			// Initialize runs. The constructor sets it through the base call.
			object date				= parentElement.GetContext(typeof(DateTime));
			if (date != null)
				this.date			= (DateTime)date;
			else
				Debug.Assert(false, "Could not get a date via GetContext in DayOfWeekTextUIElement.Initialize - unexpected.");
		}

		#endregion //Initialize

		#region Base Overrides

		#region InitAppearance

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraScheduleControlBase scheduleControl	= this.Control as UltraScheduleControlBase;
			
			scheduleControl.ResolveDayOfWeekTextAppearance(this.date, ref appearance, ref requestedProps);
		}

		#endregion //InitAppearance
		
		#endregion //Base Overrides
	}

	#endregion //DayOfWeekTextUIElement Class	

	#region ClickToAddAppointmentUIElement Class

	/// <summary>
	/// UIElement which displays '+ Add Appointment' area on each day within the UltraMonthViewSingle control.
	/// </summary>
	public class ClickToAddAppointmentUIElement : UIElement
	{
		/// <summary>
		/// A single shared element exists across all controls. Each GetInstance call moves it to
		/// the new parent.
		/// </summary>
		private static ClickToAddAppointmentUIElement instance	= null;
		private bool isAllDayEvent								= false;

		internal static short ALPHA_LEVEL						= 64;

		#region Constructor

		private ClickToAddAppointmentUIElement( UIElement parent, bool isAllDayEvent )
			: base( parent )
		{
			this.isAllDayEvent				= isAllDayEvent;
		}

		public static ClickToAddAppointmentUIElement GetInstance(UIElement parent, bool isAllDayEvent)
		{
			if (instance == null)
				instance = new ClickToAddAppointmentUIElement(parent, isAllDayEvent);
			else
			{
				// The element is detached from its previous parent before it is reparented, so
				// only one day shows it at a time.
				UIElement oldParent = instance.parentElement;
				if ( oldParent != null )
					UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement(oldParent, true);

				instance.parentElement = parent;
				instance.isAllDayEvent = isAllDayEvent;
			}
			return instance;
		}

		/// <summary>
		/// Takes the element from the control that goes away, so the next control to show it reads no
		/// element of that one.
		/// </summary>
		internal static void ReleaseFrom( Control control )
		{
			if ( instance == null || instance.parentElement == null || instance.Control != control )
				return;

			instance.parentElement.ChildElements.Remove( instance );
			if ( UltraScheduleControlBase.clickToAddAppointmentElementParent == instance.parentElement )
				UltraScheduleControlBase.clickToAddAppointmentElementParent = null;
			instance.parentElement = null;
		}

		#endregion //Constructor

		#region Base Overrides

		#region InitAppearance

		/// <summary>
		/// Resolves the appearance of the element.
		/// </summary>
		/// <param name="appearance">The appdata to be resolved.</param>
		/// <param name="requestedProps">A mask of appdata properties to be resolved.</param>
		protected override void InitAppearance( ref AppearanceData appearance,
											ref AppearancePropFlags requestedProps )
		{
			appearance.FontData.Bold		= DefaultableBoolean.False;			
			requestedProps					&= ~(AppearancePropFlags.FontData);

			UltraScheduleControlBase calControl = Control as UltraScheduleControlBase;
			Owner owner							= GetContext(typeof(Owner)) as Owner;
			calControl.ResolveClickToAddIndicatorAppearance(ref appearance, ref requestedProps, owner, isAllDayEvent);


		}

		#endregion //InitAppearance

		#region BorderStyle

		/// <summary>
		/// Returns the style of the border for this element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UltraScheduleControlBase scheduleControl		= Control as UltraScheduleControlBase;
				if (scheduleControl.ViewStyleResolved == ViewStyle.Office2007)
					return (UIElementBorderStyle)12;

				return (UIElementBorderStyle)4;
			}
		}

		#endregion //BorderStyle

		#region BorderSides

		/// <summary>
		/// Specifies which border sides to paint if border style is not "None".
		/// Default value is Border3DSide.All.
		/// </summary>
		public override Border3DSide BorderSides { get { return Border3DSide.All; } }

		#endregion //BorderSides	
        
		#region Region

		/// <summary>
		/// Gets the region which defines the mouse sensitive area of the UIElement.
		/// </summary>
		/// <returns>The mouse sensitive region</returns>
		public override Region Region
		{
			// The Office 2007 hit region is a rounded rectangle already scaled by the zoom factor.
			// For this reason AdjustRegionToZoomFactor is left empty, which avoids scaling twice.
			get 
			{
				UltraScheduleControlBase scheduleControl		= Control as UltraScheduleControlBase;
				if (scheduleControl.ViewStyleResolved == ViewStyle.Office2007)
				{
					// create a rounded rect region
					Rectangle rect								= this.Rect;
					rect										= Utilities.GetRectangleForZoomFactor(rect, scheduleControl.ZoomFactor, false);
							
					return DrawUtility.CreateRoundedRegion(rect, 4, Corners.All);
				}

				return base.Region;
			}
		}

		#endregion //Region

		#region ClipSelf

		/// <summary>
		/// Changes or determines whether the UIElement clips its client rectangle 
		/// of all paint operations performed by itself.
		/// </summary>
		protected override bool ClipSelf
		{ 
			get
			{
				UltraScheduleControlBase scheduleControl			= Control as UltraScheduleControlBase;
				if (scheduleControl.ViewStyleResolved == ViewStyle.Office2007)
					return true;

				return false;
			}
		}

		#endregion //ClipSelf	
	
		#region AdjustRegionToZoomFactor

		/// <summary>
		/// Adjusts the region to the specified zoom factor.
		/// </summary>
		/// <param name="rgn">Region to adjust.</param>
		/// <param name="zoomFactor">Zoom factor</param>
		public override void AdjustRegionToZoomFactor(Region rgn, float zoomFactor)
		{
			// don't do anyhting since the Region setter already accounts for the zoom factor.
		}

		#endregion //AdjustRegionToZoomFactor

		#region OnMouseDown

		/// <summary>
		/// Called when a Mouse button has been pressed.
		/// </summary>
		/// <param name="e">MouseEventArgs instance containing data relating to the event</param>
		/// <param name="adjustableArea">Indicates whether the mouse is over an adjustable area such as the resize area between cells.</param>
		/// <param name="captureMouseForElement">Return parameter, set to the UIElement that should receive messages until the mouse button is released.</param>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			bool returnValue = base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
			return returnValue;
		}

		#endregion //OnMouseDown

		#region OnClick

		/// <summary>
		/// Called when the user clicks on the element
		/// </summary>
		protected override void OnClick()
		{
			base.OnClick();

			UltraScheduleControlBase scheduleControl	= Control as UltraScheduleControlBase;
			scheduleControl.OnClickToAddAppointmentUIElementClick(this);
		}

		#endregion //OnClick

		#region SelectableItem
		
		/// <summary>
		/// Returns an ISelectableItem interface for this element. Can be null.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem 
		{ 
			get{ return null; } 
		}

		#endregion //SelectableItem
		    		
		#region RectInsideBorders

		/// <summary>
		/// Returns the client rectangle area of the element (after deducting any area 
		/// used up by borders).
		/// </summary>
		public override Rectangle RectInsideBorders 
		{ 
			get
			{
				UltraScheduleControlBase scheduleControl	= Control as UltraScheduleControlBase;
				bool office2007								= scheduleControl.ViewStyleResolved == ViewStyle.Office2007;
				if (office2007)
				{
					Rectangle res							= this.Rect;
					// The rounded corners take 5 pixels from each side and 2 from top and bottom.
					// This matches the rounded border.
					res.Inflate(ScheduleDrawUtility.OFFICE2007_ROUNDED_CORNER_PADDING);
					return res;
				}

				return base.RectInsideBorders;
			}
		}

		#endregion //RectInsideBorders	
        		
		#region PositionChildElements

		/// <summary>
		/// Positions child elements (which is the 'Add Appointment' text).
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements	= this.ChildElements;
			// The child collection is detached so that surviving elements can be pulled from
			// oldElements and re-added.
			if (childElementsCollection != null)
				childElementsCollection			= null;

			string labelKey				= this.IsAllDayEvent ? "ClickToAddEvent_Text" : "ClickToAddAppointment_Text";
            
			string addAppointmentText		= SR.GetString(labelKey);

			TextUIElement textElement		= UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;
			if (textElement == null)
				textElement					= new TextUIElement(this, addAppointmentText);
			else
				textElement.Text			= addAppointmentText;

			textElement.TextHAlign			= HAlign.Center;
			textElement.TextVAlign			= VAlign.Middle;
			textElement.Rect				= this.RectInsideBorders;

			this.ChildElements.Add(textElement);
		}

		#endregion //PositionChildElements

		#endregion //Base Overrides

		#region Properties

		#region IsAllDayEvent Property

		/// <summary>
		/// Used to determine if the element is part of the AllDayEvent area or normal appointment area.
		/// </summary>
		public bool IsAllDayEvent
		{
			get { return this.isAllDayEvent; }
		}

		#endregion //IsAllDayEvent Property

		#region UIRole

		/// <summary>
		/// Resolved UI role.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Typically overridden by derived UI element implementations that are supported by the application styling framework.
		/// </para>
		/// <para class="body">
		/// <b>Note:</b> returns null if the application styling is unsupported.
		/// </para>
		/// </remarks>
		public override UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase calendar		= this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role		= calendar != null ? calendar.ScheduleControlRole : null;
				
				ScheduleControlBaseApplicationStylingRole baseRole = this.IsAllDayEvent ? ScheduleControlBaseApplicationStylingRole.EmptyAllDayEventArea
																						: ScheduleControlBaseApplicationStylingRole.EmptyAppointmentArea;
				// The role is assumed to be non-null. A control that is not a schedule control
				// would fail here.
				return role.GetRole(baseRole);
			}
		}

		#endregion // UIRole

		#endregion //Properties

		#region Methods

		#region IsParent

		internal static bool IsParent(UIElement element)
		{
			if (element == null)
				return false;

			ClickToAddAppointmentUIElement instance	= ClickToAddAppointmentUIElement.instance;
			if (instance != null && instance.parentElement != null)
			{
				UIElement instanceParent	= instance.parentElement;
				if (instanceParent == element)
					return true;

				object date					= instanceParent.GetContext(typeof(DateTime));
				DateTime instanceDate		= date is DateTime ? (DateTime)date : DateTime.MinValue;
				Owner ownerInstance			= instanceParent.GetContext(typeof(Owner)) as Owner;

				date						= element.GetContext(typeof(DateTime));
				DateTime elemDate			= date is DateTime ? (DateTime)date : DateTime.MinValue;
				Owner ownerElem				= element.GetContext(typeof(Owner)) as Owner;

				// Elements also count as the parent when they share the same non-minimum date and
				// the same non-null owner. This covers parent elements that were recreated.
				if (instanceDate != DateTime.MinValue && instanceDate == elemDate)
				{
					if (ownerInstance != null && ownerInstance == ownerElem)
						return true;
				}
			}

			return false;
		}

		#endregion //IsParent

		#region ElementFromPoint

		internal static ClickToAddAppointmentUIElement ElementFromPoint(UIElement controlElement, Point point)
		{
			if (controlElement != null)
			{
				// The walk goes up from the deepest hit element until a click-to-add element is
				// found.
				for (UIElement element = controlElement.ElementFromPoint(point); 
					element != null; 
					element = element.Parent)
				{
					if (element is ClickToAddAppointmentUIElement)
						return (element as ClickToAddAppointmentUIElement);
				}
			}
			return null;
		}
		#endregion //ElementFromPoint

		#endregion //Methods
	}

	#endregion //ClickToAddAppointmentUIElement Class

	#region DateContinuationUIElement Class

	/// <summary>
	/// UIElement that is used to indicate that an Appointment or Holiday starts or ends 
	/// in a month other than the current month.
	/// </summary>
	public class DateContinuationUIElement : UIElement
	{
		private bool from						= true;
		private DateTime date					= DateTime.MinValue;
		private bool hasText					= false;

		internal static readonly int imagePadding = 4;

		#region Constructor

		public DateContinuationUIElement( UIElement parent, bool from, DateTime date, bool hasText )
			: base( parent )
		{
			Initialize(from, date, hasText);
		}

		#endregion //Constructor

		#region Initialize
		
		public void Initialize(bool from, DateTime date, bool hasText)
		{
			this.from							= from;
			this.date							= date;
			this.hasText						= hasText;
		}

		#endregion //Initialize

		#region Base Overrides

		#region PositionChildElements
		
		/// <summary>
		/// Positions child elements. Can be overridden by classes that have child elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements		= this.ChildElements;
			childElementsCollection					= null;

			UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;
			Rectangle contentRect					= this.RectInsideBorders;

			Image ddcImage							= scheduleControl.GetArrowImage(this.from);
			Size imageSize							= ToFromArrow.imageSize;

			ImageUIElement imageElement				= UIElement.ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;
			if (imageElement == null)
				imageElement						= new ImageUIElement(this, ddcImage);
			else
				imageElement.Image					= ddcImage;

			imageElement.Scaled						= false;

			Rectangle imageRect						= contentRect;
			imageRect.Width							= imageSize.Width;
			imageRect.Height						= imageSize.Height;
			// A "from" arrow sits on the left and a "to" arrow on the right, each inset by
			// imagePadding.
			imageRect.X								= this.from ? contentRect.Left + DateContinuationUIElement.imagePadding
																: contentRect.Right - imageSize.Width - DateContinuationUIElement.imagePadding;
			imageRect.Y								+= contentRect.Height / 2 - imageSize.Height / 2;

			imageElement.Rect						= imageRect;

			this.ChildElements.Add(imageElement);

			// if there is enough room put the text in the contnuation element
			if (this.hasText)
			{
				Rectangle textRect					= contentRect;
				// The text space loses the arrow plus padding on both sides. For a "from" element
				// that space is taken on the left.
				textRect.Width						-= imageSize.Width + DateContinuationUIElement.imagePadding * 2;
				textRect.X							+= (this.from ? imageSize.Width + DateContinuationUIElement.imagePadding * 2 : 0);

				string monthDayFormat				= DateContinuationUIElement.GetDateFormatString(scheduleControl, this.date);
				string dateString					= string.Format("{0}", this.date.ToString(monthDayFormat));

				string key							= this.from ? "DateContinuationUIElement_FromStartDate" : "DateContinuationUIElement_ToEndDate";
				dateString							= SR.GetString(key, dateString);

				TextUIElement label					= UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;
				if (label == null)
					label							= new TextUIElement(this, dateString);
				else
					label.Text						= dateString;

				label.TextHAlign					= this.from ? HAlign.Left : HAlign.Right;
				label.TextVAlign					= VAlign.Middle;

				label.Rect							= textRect;

				this.ChildElements.Add(label);
			}
		}

		#endregion //PositionChildElements

		#endregion //Base Overrides

		#region Properties

		#region ArrowImageSize
		
		internal static int ArrowImageWidthPlusPadding 
		{
			get { return ToFromArrow.imageSize.Width + DateContinuationUIElement.imagePadding * 2; }
		}

		#endregion //ArrowImageSize

		#region From/To Properties

		/// <summary>
		/// Returns true if the DateContinuationUIElement is for the element's start date.
		/// </summary>
		public bool From { get { return this.from; } }

		/// <summary>
		/// Returns true of the DateContinuationUIElement is for the element's end date.
		/// </summary>
		public bool To { get { return !this.from; } }

		#endregion //From/To Properties

		#endregion //Properties

		#region Methods
		#region Static 

		#region GetWidth

		internal static int GetWidth (UltraScheduleControlBase scheduleControl, 
									  int parentElementWidth, 
									  ref AppearanceData appData, 
									  bool hasStartDate,
									  bool hasEndDate,
									  out bool canDisplayText)
		{
			int retVal						= parentElementWidth;
			
			// display the month name
			string monthDayFormat			= DateContinuationUIElement.GetDateFormatString(scheduleControl, DateTime.Today);
			// The underscores pad the measured date by one character on each side. Today's date is
			// used as a representative width.
			string metricsString			= string.Format("_{0}_", DateTime.Today.ToString(monthDayFormat));

			// compare the size against the remaining space
			// the min width is 'from --->' and we draw a few pixels on eitehr side
			metricsString					= SR.GetString("DateContinuationUIElement_FromStartDate", metricsString);

			Size textMetrics				= scheduleControl.MeasureString(appData, null, metricsString);
			int textSize					= textMetrics.Width;
			textSize						+= DateContinuationUIElement.ArrowImageWidthPlusPadding;

			// if we are displaying both 'from' and 'to' DateContinuationUIElements make sure that
			// we only use the sapce up to the middle of the day
			if (!hasStartDate && !hasEndDate)
				retVal						/= 5;
			else
				retVal						/= 4;

			// check the maximum space we want to give the start date continuation element
			int output						= DateContinuationUIElement.ArrowImageWidthPlusPadding;

			canDisplayText					= false;
			if (textSize < retVal)
			{
				output						= textSize;
				canDisplayText				= true;
			}

			return output;
		}

		#endregion //GetWidth

		#region GetDateFormatString

		internal static string GetDateFormatString(UltraScheduleControlBase scheduleControl, DateTime date)
		{
			string monthDayFormat		= System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern;
			// Full month names are shortened to abbreviated ones, so that the label fits.
			UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("MMMM", "MMM", ref monthDayFormat);

			scheduleControl.ApplyMonthOfYearDescriptionToFormatString(date, ref	monthDayFormat);

			return monthDayFormat;
		}

		#endregion //GetDateFormatString

		#endregion //Static

		#region Overridden methoed

		#region DrawBackColor

		/// <summary>
		/// Draws the background.
		/// </summary>
		/// <param name="drawParams">UIElementDrawParams object, which contains information used to draw the UIElement.</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			//do nothing
		}

		#endregion //DrawBackColor

		#region DrawImageBackground

		/// <summary>
		/// Draws the image background.
		/// </summary>
		/// <param name="drawParams">UIElementDrawParams object, which contains information used to draw the UIElement.</param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
			//do nothing
		}

		#endregion //DrawImageBackground

		#region InitAppearance

		/// <summary>
		/// Resolves the appearance of the element.
		/// </summary>
		/// <param name="appearance">The appdata to be resolved.</param>
		/// <param name="requestedProps">A mask of appdata properties to be resolved.</param>
		protected override void InitAppearance( ref AppearanceData appearance,
											ref AppearancePropFlags requestedProps)
		{
			ScheduleDrawUtility.InitAppearanceForConstituentActivityElement_Office2007(this.Parent, ref appearance, ref requestedProps);
		}

		#endregion //InitAppearance

		#endregion //Overridden methoed

		#endregion //Methods
	}

	#endregion //DateContinuationUIElement Class

	#region AppointmentTimeTextUIElement Class

	/// <summary>
	/// UIElement used to draw the location area within the UltraMonthViewMultiDay control.
	/// </summary>
	public class AppointmentTimeTextUIElement : TextUIElement
	{
		internal static int horizontalPadding	= 1;
		private static Size padding				= new Size(horizontalPadding, 0);

		/// <summary>
		/// Constructor that initializes a new instance of the Infragistics.Win.UltraWinSchedule.TextUIElement class.
		/// </summary>
		/// <param name="parent">
		/// The parent Infragistics.Win.UIElement of this element.
		/// </param>
		/// <param name="text">Text to be displayed by the element.</param>
		public AppointmentTimeTextUIElement( UIElement parent, string text )
			: base( parent, text )
		{
			this.Padding		= AppointmentTimeTextUIElement.padding;
		}	
	
		public void Initialize(string text)
		{
			this.Text			= text;
		}

		#region Base Overrides

		#region InitAppearance

		/// <summary>
		/// Resolves the appearance of the element.
		/// </summary>
		/// <param name="appearance">The appdata to be resolved.</param>
		/// <param name="requestedProps">A mask of appdata properties to be resolved.</param>
		protected override void InitAppearance( ref AppearanceData appearance,
											ref AppearancePropFlags requestedProps)
		{
			ScheduleDrawUtility.InitAppearanceForConstituentActivityElement_Office2007(this.Parent, ref appearance, ref requestedProps);
		}

		#endregion //InitAppearance

		#endregion //Base Overrides

		#region Methods
		#region GetWidth

		internal static int GetWidth(UltraMonthViewSingleBase scheduleControl, 
									 Appointment appointment, 
									 int availableWidth,
									 ref AppearanceData appData, 
									 bool endTime,
									 out string displayText,
									 out bool isClock)
		{
			displayText					= string.Empty;
			isClock						= false;

			bool multiDay				= appointment.IsMultiDay;
			DateTime start				= appointment.StartDateTime;
			DateTime end				= appointment.EndDateTime;
			
			// dont show if a multi-day activity starts at midnight
			bool hasStartTime			= !(multiDay && start.Hour == 0 && start.Minute == 0);

			// dont show if its midnight or not visible
			bool hasEndTime				= scheduleControl.AppointmentEndTimeVisible && (end.Hour != 0 || end.Minute != 0);

			if (endTime && !hasEndTime)
				return 0;
			else if (!endTime && !hasStartTime)
				return 0;

			displayText					= AppointmentTimeTextUIElement.GetFormattedAppointmentTime(scheduleControl, appointment, endTime, out isClock);
			// Clock and None styles give no text. Clock still reserves the clock image width, and
			// None reserves nothing.
			if (displayText.Length == 0)
				return isClock ? scheduleControl.GetClockImageSizeConst() : 0;

			Size textSize				= scheduleControl.MeasureString(appData, null, displayText);

			int output					= textSize.Width;
			output						+= AppointmentTimeTextUIElement.horizontalPadding * 2;
			double divisor				= 1;

			// A multi-day item with both times gets a fifth of the width for each time, or a
			// quarter if it shows only one. A single-day item gets half for the start time and a
			// quarter for the end time. The time is shown only when it fits strictly within that
			// share.
			if (multiDay)
				divisor					= hasStartTime && hasEndTime ? 5 : 4;
			else
				divisor					= endTime ? 4 : 2;

			availableWidth				= (int)(availableWidth / divisor);
			int width					= 0;
			if (output < availableWidth)
				width					= output;

			return width;
		}

		#endregion //GetWidth

		#region GetFormattedAppointmentText

		private static string GetFormattedAppointmentTime(UltraMonthViewSingleBase scheduleControl, Appointment appointment, bool endTime, out bool isClock)
		{
			DateTime dateTime			= endTime ? appointment.EndDateTime : appointment.StartDateTime;
			TimeDisplayStyleEnum style	= scheduleControl.TimeDisplayStyle;
			isClock						= false;

			string value				= string.Empty;
			switch (style)
			{
				case TimeDisplayStyleEnum.Clock:
				case TimeDisplayStyleEnum.None:
					isClock				= (style == TimeDisplayStyleEnum.Clock);
					break;
				case TimeDisplayStyleEnum.Time12Hour:
					value				= scheduleControl.GetTimeWithAMPMDesignator(dateTime, true);
					break;
				case TimeDisplayStyleEnum.Time24Hour:
					value				= dateTime.ToString("HH:mm");
					break;
				case TimeDisplayStyleEnum.UseSystemSetting:
					value				= UltraScheduleControlBase.GetFormattedAppointmentTime(appointment, endTime);
					break;
			}

			return value;
		}

		#endregion //GetFormattedAppointmentText

		#endregion //Methods
	}

	#endregion //AppointmentTimeTextUIElement Class
}
