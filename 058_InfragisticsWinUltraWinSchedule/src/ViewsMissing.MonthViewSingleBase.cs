using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Base of the views that show days in rows of weeks (<see cref="UltraWeekView"/> and
	/// <see cref="UltraMonthViewSingle"/>): the owners shown side by side, the activities' paddings and
	/// tool tips, the appearances the day, activity and header elements resolve, the accessibility of
	/// days and activities, and what the derived views lay out and scroll.
	/// </summary>
	public abstract partial class UltraMonthViewSingleBase : ControlWithActivityBase, ISelectionManager, IEmbeddableEditorOwner
	{
		#region Constants

		/// <summary>The space between the columns of two owners.</summary>
		internal const int INTER_OWNER_HORIZONTAL_SPACING = 4;

		private const int ClockImageSize = 11;

		#endregion // Constants

		#region MonthViewSingleBaseBorderStyleCache

		/// <summary>
		/// The border styles the view resolved, kept until an appearance or setting changes.
		/// </summary>
		internal class MonthViewSingleBaseBorderStyleCache
		{
			public UIElementBorderStyle borderStyleDay = UIElementBorderStyle.Default;
			public UIElementBorderStyle borderStyleDayHeader = UIElementBorderStyle.Default;

			public virtual void Reset()
			{
				this.borderStyleDay = UIElementBorderStyle.Default;
				this.borderStyleDayHeader = UIElementBorderStyle.Default;
			}
		}

		#endregion // MonthViewSingleBaseBorderStyleCache

		#region Member variables

		private Owner activeOwner = null;
		private bool appointmentEndTimeVisible = true;
		private TimeDisplayStyleEnum timeDisplayStyle = TimeDisplayStyleEnum.UseSystemSetting;
		private TipStyleActivity tipStyleActivity = TipStyleActivity.Appointments | TipStyleActivity.Holidays | TipStyleActivity.Notes;
		private OwnerNavigationStyle ownerNavigationStyle = OwnerNavigationStyle.ScrollButtons;
		private WeekendDisplayStyleEnum weekendDisplayStyle = WeekendDisplayStyleEnum.Full;
		private int maximumOwnersInView = 3;
		private int horizontalScrollPos = 0;
		private bool hideSelection = false;
		private bool showClickToAddIndicator = true;
		private bool showOwnerHeader = true;
		private bool useFlatMode = false;
		private bool isResizingActivity = false;
		private ValueList swapDropDownList = null;
		private DateTime firstScrollDate = DateTime.Today;
		private AccessibleObject activitiesAccessibleObject = null;

		#endregion // Member variables

		#region Constructor

		protected UltraMonthViewSingleBase()
		{
		}

		#endregion // Constructor

		#region Owners

		/// <summary>The owner whose column has the focus.</summary>
		[Browsable( false )]
		public Owner ActiveOwner
		{
			get
			{
				if ( this.activeOwner == null || this.CalendarInfo.VisibleOwners.IndexOf( this.activeOwner ) < 0 )
					this.activeOwner = this.CalendarInfo.VisibleOwners.Count > 0 ? this.CalendarInfo.VisibleOwners[0] : null;

				return this.activeOwner;
			}
			set
			{
				if ( this.activeOwner == value )
					return;

				this.activeOwner = value;
				this.DirtyControlChildElements( true );
			}
		}

		/// <summary>How owners that do not fit are navigated.</summary>
		public OwnerNavigationStyle OwnerNavigationStyle
		{
			get { return this.ownerNavigationStyle; }
			set { this.ownerNavigationStyle = value; this.DirtyControlChildElements( true ); }
		}

		/// <summary>The most owners shown side by side.</summary>
		public int MaximumOwnersInView
		{
			get { return this.maximumOwnersInView; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "value" );

				this.maximumOwnersInView = value;
				this.DirtyControlChildElements( true );
			}
		}

		/// <summary>The owners shown side by side: the visible owners, at most <see cref="MaximumOwnersInView"/>, at least one.</summary>
		internal int VisibleOwnerCountResolved
		{
			get { return Math.Max( 1, Math.Min( this.CalendarInfo.VisibleOwners.Count, this.maximumOwnersInView ) ); }
		}

		/// <summary>True when the activities are shown in a column per owner.</summary>
		internal bool IsAppointmentGroupingInEffect
		{
			get { return this.CalendarInfo.VisibleOwners.Count > 1; }
		}

		/// <summary>Whether the owner headers are shown: only where activities are grouped by owner.</summary>
		internal bool ShowOwnerHeaderResolved
		{
			get { return this.showOwnerHeader && this.IsAppointmentGroupingInEffect; }
		}

		/// <summary>Whether the owner headers are shown when activities are grouped by owner.</summary>
		public bool ShowOwnerHeader
		{
			get { return this.showOwnerHeader; }
			set { this.showOwnerHeader = value; this.DirtyControlChildElements( true ); }
		}

		/// <summary>The height of an owner header: the font's height and padding.</summary>
		internal int OwnerHeaderHeight
		{
			get { return this.ShowOwnerHeaderResolved ? this.Font.Height + 6 : 0; }
		}

		/// <summary>The index of the first owner shown.</summary>
		internal int HorizontalScrollPos
		{
			get { return Math.Max( this.MinHorzScrollPos, Math.Min( this.horizontalScrollPos, this.MaxHorzScrollPos ) ); }
			set
			{
				int pos = Math.Max( this.MinHorzScrollPos, Math.Min( value, this.MaxHorzScrollPos ) );
				if ( pos == this.horizontalScrollPos )
					return;

				this.horizontalScrollPos = pos;
				this.DirtyControlChildElements( true );
			}
		}

		internal int MinHorzScrollPos { get { return 0; } }

		internal int MaxHorzScrollPos { get { return Math.Max( 0, this.CalendarInfo.VisibleOwners.Count - this.VisibleOwnerCountResolved ); } }

		/// <summary>Scrolls the owners shown by the change.</summary>
		internal void DoOwnerScroll( int scrollChange )
		{
			this.HorizontalScrollPos = this.HorizontalScrollPos + scrollChange;
		}

		/// <summary>True when a horizontal scroll bar scrolls the owners.</summary>
		internal bool ShouldDisplayHorizontalScrollBar
		{
			get { return this.ownerNavigationStyle == OwnerNavigationStyle.DropDownAndScrollbar && this.MaxHorzScrollPos > 0; }
		}

		/// <summary>Returns the width of the column of the owner at the visible position.</summary>
		internal int GetOwnerColumnWidth( int visiblePosition )
		{
			int count = this.VisibleOwnerCountResolved;
			int available = this.DisplayRectangle.Width - ( count - 1 ) * INTER_OWNER_HORIZONTAL_SPACING;
			int width = available / count;

			// the last column takes what the division leaves
			return visiblePosition == count - 1 ? available - width * ( count - 1 ) : width;
		}

		/// <summary>Returns the owner whose column holds the point, or the active owner.</summary>
		internal Owner OwnerFromPoint( Point point )
		{
			if ( !this.IsAppointmentGroupingInEffect )
				return null;

			int x = this.DisplayRectangle.Left;
			for ( int i = 0; i < this.VisibleOwnerCountResolved; i++ )
			{
				int width = this.GetOwnerColumnWidth( i );
				if ( point.X < x + width + INTER_OWNER_HORIZONTAL_SPACING )
				{
					int index = this.HorizontalScrollPos + i;
					return index < this.CalendarInfo.VisibleOwners.Count ? this.CalendarInfo.VisibleOwners[index] : null;
				}

				x += width + INTER_OWNER_HORIZONTAL_SPACING;
			}

			return this.ActiveOwner;
		}

		/// <summary>The list the owner header's drop down shows, to swap the owner of a column.</summary>
		internal ValueList SwapDropDownList
		{
			get
			{
				this.VerifySwapDropDownList();
				return this.swapDropDownList;
			}
		}

		/// <summary>Fills the swap list with the visible owners.</summary>
		internal void VerifySwapDropDownList()
		{
			if ( this.swapDropDownList == null )
				this.swapDropDownList = new ValueList();

			this.swapDropDownList.ValueListItems.Clear();
			foreach ( Owner owner in this.CalendarInfo.VisibleOwners )
				this.swapDropDownList.ValueListItems.Add( owner, owner.Name );
		}

		#endregion // Owners

		#region Display settings

		/// <summary>Whether appointments show their end time.</summary>
		public bool AppointmentEndTimeVisible
		{
			get { return this.appointmentEndTimeVisible; }
			set { this.appointmentEndTimeVisible = value; this.DirtyControlChildElements( true ); }
		}

		/// <summary>How appointment times are shown: as text, as clocks, or not.</summary>
		public TimeDisplayStyleEnum TimeDisplayStyle
		{
			get { return this.timeDisplayStyle; }
			set { this.timeDisplayStyle = value; this.DirtyControlChildElements( true ); }
		}

		/// <summary>Which activities show tool tips.</summary>
		public TipStyleActivity TipStyleActivity
		{
			get { return this.tipStyleActivity; }
			set { this.tipStyleActivity = value; }
		}

		/// <summary>Whether Saturday and Sunday share one cell.</summary>
		public WeekendDisplayStyleEnum WeekendDisplayStyle
		{
			get { return this.weekendDisplayStyle; }
			set { this.weekendDisplayStyle = value; this.DirtyControlChildElements( true ); }
		}

		internal WeekendDisplayStyleEnum WeekendDisplayStyleResolved
		{
			get { return this.weekendDisplayStyle; }
		}

		/// <summary>Whether the selection is drawn while the control is not focused.</summary>
		public bool HideSelection
		{
			get { return this.hideSelection; }
			set { this.hideSelection = value; this.DirtyControlChildElements( true ); }
		}

		/// <summary>Whether the "click to add" indicator shows in the active day.</summary>
		public bool ShowClickToAddIndicator
		{
			get { return this.showClickToAddIndicator; }
			set { this.showClickToAddIndicator = value; }
		}

		internal bool ShowClickToAddIndicatorResolved
		{
			get { return this.showClickToAddIndicator && this.Enabled && !this.IsInEditMode; }
		}

		/// <summary>Whether the elements are drawn flat.</summary>
		public bool UseFlatMode
		{
			get { return this.useFlatMode; }
			set { this.useFlatMode = value; this.DirtyControlChildElements( true ); }
		}

		internal bool UseFlatModeResolved
		{
			get { return this.useFlatMode || this.ViewStyleResolved == ViewStyle.Office2007; }
		}

		/// <summary>The vertical padding of an appointment.</summary>
		internal int AppointmentPadding { get { return 2; } }

		/// <summary>The padding of a holiday's name.</summary>
		internal int HolidayPadding { get { return 2; } }

		/// <summary>The horizontal padding of an activity in its day.</summary>
		internal int HorizontalActivityPadding { get { return 2; } }

		/// <summary>The number of weeks shown.</summary>
		internal int VisibleWeeks { get { return this.GetVisibleWeeks(); } }

		/// <summary>The number of weeks the view shows; one for a week view.</summary>
		protected virtual int GetVisibleWeeks() { return 1; }

		/// <summary>The date the scroll bar's position stands for.</summary>
		protected DateTime FirstScrollDate
		{
			get { return this.firstScrollDate; }
			set { this.firstScrollDate = value; }
		}

		/// <summary>The extra height of a day's number row; in Office2007 also the day number's raised border above and below.</summary>
		protected internal virtual int DayNumberHeightPadding { get { return this.ViewStyleResolved == ViewStyle.Office2007 ? 2 + 2 * Infragistics.Win.UIElement.GetBorderWidth( UIElementBorderStyle.Raised ) : 2; } }

		/// <summary>Whether activities show the symbols of their recurrence and reminder.</summary>
		internal virtual bool ShowSymbolCharacters { get { return true; } }

		/// <summary>The image of the indicator that more activities lie below a day's last one.</summary>
		internal Image MoreItemsDownImage
		{
			get
			{
				Bitmap image = new Bitmap( 7, 4 );
				using ( Graphics g = Graphics.FromImage( image ) )
					g.FillPolygon( SystemBrushes.ControlText, new Point[] { new Point( 0, 0 ), new Point( 7, 0 ), new Point( 3, 4 ) } );

				return image;
			}
		}

		/// <summary>The size of the clock drawn for a time.</summary>
		internal int GetClockImageSizeConst()
		{
			return ClockImageSize;
		}

		/// <summary>True while an activity is being resized.</summary>
		internal bool IsResizingActivity
		{
			get { return this.isResizingActivity; }
			set { this.isResizingActivity = value; }
		}

		/// <summary>True while an activity's subject is being edited.</summary>
		internal bool IsInEditMode
		{
			get { return this.EditorInfoProvider != null && this.EditorInfoProvider.IsInEditMode; }
		}

		/// <summary>True when the activity is edited in place by the default editor: no appointment editor component replaces it.</summary>
		internal bool IsDefaultEditorInUse( object activity )
		{
			return this.AppointmentEditor == null;
		}

		/// <summary>True when the activity's element should hold the editor's elements: it is the one being edited.</summary>
		internal bool ShouldIncludeEditElements( ActivityBase activity )
		{
			IEditableActivity editable = activity as IEditableActivity;
			return editable != null && this.EditorInfoProvider != null && this.EditorInfoProvider.IsActivityInEditMode( editable );
		}

		/// <summary>Whether appointments show tool tips.</summary>
		internal bool ShouldDisplayAppointmentTooltips
		{
			get { return ( this.tipStyleActivity & TipStyleActivity.Appointments ) == TipStyleActivity.Appointments; }
		}

		/// <summary>Whether notes show tool tips.</summary>
		internal bool ShouldDisplayNoteTooltips
		{
			get { return ( this.tipStyleActivity & TipStyleActivity.Notes ) == TipStyleActivity.Notes; }
		}

		/// <summary>True when the date is selected.</summary>
		internal bool IsDateSelected( DateTime date )
		{
			return this.CalendarInfo.SelectedDateRanges.Exists( date.Date, true );
		}

		#endregion // Display settings

		#region Text and layout helpers

		/// <summary>
		/// Returns the time as text: hours and minutes with the AM/PM designator of the culture,
		/// the minutes left out on the hour when <paramref name="omitZeroMinutes"/>.
		/// </summary>
		internal string GetTimeWithAMPMDesignator( DateTime time, bool omitZeroMinutes )
		{
			DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
			bool twelveHour = info.ShortTimePattern.IndexOf( 'h' ) >= 0;
			string format = twelveHour
				? ( omitZeroMinutes && time.Minute == 0 ? "h tt" : "h:mm tt" )
				: ( omitZeroMinutes && time.Minute == 0 ? "%H" : "H:mm" );

			return time.ToString( format, info ).Trim();
		}

		/// <summary>
		/// Puts the month's description of the calendar info into a date format: the "MMMM" and
		/// "MMM" parts become the month of year's long and short descriptions, quoted.
		/// </summary>
		internal void ApplyMonthOfYearDescriptionToFormatString( DateTime date, ref string format )
		{
			if ( string.IsNullOrEmpty( format ) )
				return;

			MonthOfYear month = this.CalendarInfo.MonthsOfYear[date.Month];
			if ( format.Contains( "MMMM" ) )
				format = format.Replace( "MMMM", "'" + month.LongDescriptionResolved + "'" );
			else if ( format.Contains( "MMM" ) )
				format = format.Replace( "MMM", "'" + month.ShortDescriptionResolved + "'" );
		}

		/// <summary>Returns the content alignment of a horizontal and vertical alignment.</summary>
		internal ContentAlignment ConvertHAlignVAlignToContentAlignment( HAlign hAlign, VAlign vAlign )
		{
			return AppearanceData.ContentAlignmentFromHVAlign( hAlign, vAlign );
		}

		/// <summary>Returns a rectangle of the size aligned within the content rectangle.</summary>
		internal static Rectangle GetAlignedRectangle( Size size, Rectangle content, HAlign hAlign, VAlign vAlign )
		{
			return GetAlignedRectangle( size, AppearanceData.ContentAlignmentFromHVAlign( hAlign, vAlign ), content );
		}

		/// <summary>Returns a rectangle of the size aligned within the content rectangle.</summary>
		internal static Rectangle GetAlignedRectangle( Size size, ContentAlignment alignment, Rectangle content )
		{
			int x, y;

			switch ( alignment )
			{
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					x = content.Left + ( content.Width - size.Width ) / 2;
					break;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					x = content.Right - size.Width;
					break;
				default:
					x = content.Left;
					break;
			}

			switch ( alignment )
			{
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					y = content.Top + ( content.Height - size.Height ) / 2;
					break;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					y = content.Bottom - size.Height;
					break;
				default:
					y = content.Top;
					break;
			}

			return new Rectangle( x, y, size.Width, size.Height );
		}

		/// <summary>Places the image element at its image's size, aligned within its parent's rectangle inside the borders.</summary>
		internal void AlignImageUIElement( ImageUIElement element, ContentAlignment alignment )
		{
			Image image = element.Image;
			if ( image == null )
				return;

			Rectangle area = element.Parent.RectInsideBorders;
			Size size = new Size( Math.Min( image.Width, area.Width ), Math.Min( image.Height, area.Height ) );
			element.Rect = GetAlignedRectangle( size, alignment, area );
		}

		/// <summary>Places the text element at its text's size in the font, aligned within its parent's rectangle inside the borders.</summary>
		internal void AlignTextUIElement( TextUIElement element, Font font, ContentAlignment alignment )
		{
			Size text = TextRenderer.MeasureText( element.Text ?? string.Empty, font );
			Rectangle area = element.Parent.RectInsideBorders;
			Size size = new Size( Math.Min( text.Width, area.Width ), Math.Min( text.Height, area.Height ) );
			element.Rect = GetAlignedRectangle( size, alignment, area );
		}

		/// <summary>Returns the control's main element.</summary>
		internal UIElement GetControlUIElement()
		{
			return this.ControlUIElement;
		}

		/// <summary>The number of day of week headers shown: the visible days of the week, Saturday and Sunday as one when compressed.</summary>
		internal int GetNumberOfVisibleHeaders()
		{
			int count = 0;
			foreach ( System.DayOfWeek day in Enum.GetValues( typeof( System.DayOfWeek ) ) )
			{
				if ( this.CalendarInfo.DaysOfWeek[day].Visible )
					count++;
			}

			if ( this.weekendDisplayStyle == WeekendDisplayStyleEnum.Compressed
				&& this.CalendarInfo.DaysOfWeek[System.DayOfWeek.Saturday].Visible
				&& this.CalendarInfo.DaysOfWeek[System.DayOfWeek.Sunday].Visible )
				count--;

			return count;
		}

		/// <summary>Returns the date at the point, or null.</summary>
		internal DateTime? DateTimeFromPoint( Point point )
		{
			Day day = this.GetDayFromPoint( point.X, point.Y );
			return day != null ? (DateTime?)day.Date : null;
		}

		private ToolTip toolTipComponent;

		/// <summary>The control's tool tip (activities, days, scroll buttons), created on first use.</summary>
		protected internal override ToolTip ToolTipComponent
		{
			get
			{
				if ( this.toolTipComponent == null )
					this.toolTipComponent = new ToolTip( this );
				return this.toolTipComponent;
			}
		}

		/// <summary>Shows the tool tip text over the rectangle.</summary>
		internal void ShowToolTip( string toolTipText, Rectangle rect )
		{
			if ( string.IsNullOrEmpty( toolTipText ) )
				return;

			this.ToolTipComponent.ToolTipText = toolTipText;
			this.ToolTipComponent.Show( this.PointToScreen( new Point( rect.Left, rect.Bottom ) ) );
		}

		/// <summary>
		/// Returns the text of an activity's Office 2007 tool tip: its time and subject (or a
		/// holiday's or note's text); the rectangle is sized to the text.
		/// </summary>
		internal string GetActivityToolTipTextOffice2007( ActivityBase activity, ref AppearanceData appearance, ref Rectangle rect )
		{
			string text;
			Appointment appointment = activity as Appointment;
			Holiday holiday = activity as Holiday;
			Note note = activity as Note;

			if ( appointment != null )
				text = this.GetTimeWithAMPMDesignator( appointment.StartDateTime, true ) + " - " + this.GetTimeWithAMPMDesignator( appointment.EndDateTime, true ) + " " + appointment.Subject;
			else if ( holiday != null )
				text = holiday.Name;
			else if ( note != null )
				text = note.Description;
			else
				text = string.Empty;

			Size size = TextRenderer.MeasureText( text, this.Font );
			rect.Size = new Size( size.Width + 6, size.Height + 4 );
			return text;
		}

		#endregion // Text and layout helpers

		#region Selection and editing

		/// <summary>Selects the appointment as the resize asks: alone, or keeping the selection.</summary>
		internal void SelectOnAppointmentResizingHelper( Appointment appointment, AppointmentResizeSelectionAction selectionAction )
		{
			SelectedAppointmentsCollection selected = this.CalendarInfo.SelectedAppointments;

			switch ( selectionAction )
			{
				case AppointmentResizeSelectionAction.ClearExistingSelection:
				case AppointmentResizeSelectionAction.SelectOnlyThisAppointment:
					selected.Clear();
					selected.Add( appointment );
					break;
				case AppointmentResizeSelectionAction.PreserveExistingSelection:
					if ( !selected.Contains( appointment ) )
						selected.Add( appointment );
					break;
			}
		}

		/// <summary>Starts editing the activity's subject in its element of the type given.</summary>
		internal void EnterEditMode( ActivityBase activity, Type elementType )
		{
			IEditableActivity editable = activity as IEditableActivity;
			if ( editable == null || this.EditorInfoProvider == null )
				return;

			UIElement element = this.ControlUIElement.GetDescendant( elementType, activity );
			EmbeddableUIElementBase embeddable = element != null ? element.GetDescendant( typeof( EmbeddableUIElementBase ) ) as EmbeddableUIElementBase : null;
			this.EditorInfoProvider.EnterEditModeOnActivity( editable, embeddable );
		}

		/// <summary>Raised when the more activity indicator of a day is clicked.</summary>
		internal virtual void OnMoreActivityIndicatorClicked( MoreActivityIndicatorClickedEventArgs e )
		{
		}

		/// <summary>Shows the day's tool tip while the mouse hovers over it.</summary>
		internal virtual void OnDayUIElementMouseHover( UIElement dayElement, Point point )
		{
		}

		/// <summary>Hides the day's tool tip when the mouse leaves it.</summary>
		internal virtual void OnDayUIElementMouseLeave( UIElement dayElement )
		{
			if ( this.ToolTipComponent != null )
				this.ToolTipComponent.Hide( );
		}

		#endregion // Selection and editing

		#region Appearance resolution

		/// <summary>Resolves the appearance of the control's area.</summary>
		internal void ResolveControlAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveControlAppearanceHelper( ref appearance, ref requestedProps );
		}

		internal void ResolveControlAppearanceHelper( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveGeneralAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the control's appearance when <paramref name="componentRole"/>'s resolution order uses the control's settings.</summary>
		internal void ResolveControlAppearanceHelper( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, ComponentRole componentRole )
		{
			if ( ComponentRole.GetResolutionOrderInfo( componentRole ).UseControlInfo )
				this.ResolveGeneralAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the appearance of an appointment through the calendar look.</summary>
		internal void ResolveAppointmentAppearance( Appointment appointment, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppointmentAppearance( appointment, ref appearance, ref requestedProps, false );
		}

		/// <summary>Resolves the appearance of an appointment through the calendar look; with HideSelection set, as unselected.</summary>
		protected internal override void ResolveAppointmentAppearance( Appointment appointment, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool isClickToAddIndicator )
		{
			this.CalendarLook.ResolveAppointmentAppearance( this.ScheduleControlRole, appointment, ref appearance, ref requestedProps, !this.HideSelection && appointment.Selected );
		}

		/// <summary>Resolves the appearance of a holiday through the calendar look.</summary>
		internal void ResolveHolidayAppearance( Holiday holiday, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.CalendarLook.ResolveHolidayAppearance( this.ScheduleControlRole, holiday, ref appearance, ref requestedProps, holiday.Selected );
		}

		/// <summary>Resolves the appearance of a note through the calendar look.</summary>
		internal void ResolveNoteAppearance( Note note, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.CalendarLook.ResolveNoteAppearance( this.ScheduleControlRole, note, ref appearance, ref requestedProps, note.Selected );
		}

		/// <summary>Resolves the appearance of an owner's header.</summary>
		internal void ResolveOwnerHeaderAppearance( Owner owner, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool completelyResolve = false )
		{
			if ( owner != null && owner.HasHeaderAppearance )
				owner.HeaderAppearance.MergeData( ref appearance, ref requestedProps );

			this.CalendarLook.ResolveDayOfWeekHeaderAppearance( this.ScheduleControlRole, DayOfWeekEnum.Sunday, ref appearance, ref requestedProps, completelyResolve );
		}

		/// <summary>Resolves the appearance of the text of a day of week header of the date.</summary>
		internal void ResolveDayOfWeekTextAppearance( DateTime date, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.CalendarLook.ResolveDayOfWeekHeaderAppearance( this.ScheduleControlRole, (DayOfWeekEnum)date.DayOfWeek, ref appearance, ref requestedProps, false );
		}

		/// <summary>Returns the border style of the day headers; true in <paramref name="customStyleSpecified"/> when the look sets one.</summary>
		internal UIElementBorderStyle GetBorderStyleDayHeaderResolved( out bool customStyleSpecified )
		{
			MonthViewSingleBaseBorderStyleCache cache = this.BorderStyleCache;
			customStyleSpecified = cache.borderStyleDayHeader != UIElementBorderStyle.Default;
			return customStyleSpecified ? cache.borderStyleDayHeader : UIElementBorderStyle.Solid;
		}

		#endregion // Appearance resolution

		#region Accessibility

		/// <summary>The accessible object of the view's activities.</summary>
		internal AccessibleObject ActivitiesAccessibleObject
		{
			get
			{
				if ( this.activitiesAccessibleObject == null )
					this.activitiesAccessibleObject = this.CreateAccessibilityInstance( new object[] { this } );

				return this.activitiesAccessibleObject;
			}
		}

		/// <summary>Creates the accessible object of the related objects: the view itself stands for its activities.</summary>
		protected internal override AccessibleObject CreateAccessibilityInstance( params object[] relatedObjects )
		{
			if ( relatedObjects.Length == 1 && relatedObjects[0] == this )
				return new MonthViewSingleBaseActivitiesAccessibleObjectBase( this );

			return base.CreateAccessibilityInstance( relatedObjects );
		}

		/// <summary>Returns the activity elements of the day element, top to bottom.</summary>
		internal static ArrayList GetAccessibleActivityUIElements( UIElement dayElement )
		{
			ArrayList list = new ArrayList();
			CollectActivityElements( dayElement, list );
			list.Sort( new ElementTopComparer() );
			return list;
		}

		private static void CollectActivityElements( UIElement element, ArrayList list )
		{
			foreach ( UIElement child in element.ChildElements )
			{
				if ( child.SelectableItem is ActivityBase )
					list.Add( child );
				else
					CollectActivityElements( child, list );
			}
		}

		private class ElementTopComparer : IComparer
		{
			public int Compare( object x, object y )
			{
				return ( (UIElement)x ).Rect.Top.CompareTo( ( (UIElement)y ).Rect.Top );
			}
		}

		/// <summary>
		/// Navigates from an activity of the day to the next or previous one; the first and last
		/// child leave the day's activities.
		/// </summary>
		internal static AccessibleObject NavigateActivities( IAccessibleDayUIElement day, UIElement activityElement, AccessibleNavigation navdir )
		{
			ArrayList activities = day.GetAccessibleActivityUIElements();
			int index = activityElement != null ? activities.IndexOf( activityElement ) : -1;

			switch ( navdir )
			{
				case AccessibleNavigation.FirstChild:
					index = 0;
					break;
				case AccessibleNavigation.LastChild:
					index = activities.Count - 1;
					break;
				case AccessibleNavigation.Next:
				case AccessibleNavigation.Down:
					index++;
					break;
				case AccessibleNavigation.Previous:
				case AccessibleNavigation.Up:
					index--;
					break;
				default:
					return null;
			}

			return index >= 0 && index < activities.Count ? ( (UIElement)activities[index] ).AccessibilityInstance : null;
		}

		/// <summary>The accessible object of the view.</summary>
		protected internal class MonthViewSingleAccessibleObjectBase : Control.ControlAccessibleObject
		{
			public MonthViewSingleAccessibleObjectBase( UltraMonthViewSingleBase control ) : base( control ) { }

			/// <summary>Returns the accessible object of a part that the elements do not answer for, or null.</summary>
			internal virtual AccessibleObject HitTestSpecial( int x, int y )
			{
				return null;
			}

			public override AccessibleObject HitTest( int x, int y )
			{
				AccessibleObject special = this.HitTestSpecial( x, y );
				return special != null ? special : base.HitTest( x, y );
			}
		}

		/// <summary>The accessible object of a day.</summary>
		public class DayAccessibleObjectBase : UIElementAccessibleObject
		{
			private readonly IAccessibleDayUIElement day;

			public DayAccessibleObjectBase( UIElement dayElement ) : base( dayElement, AccessibleRole.Cell )
			{
				this.day = (IAccessibleDayUIElement)dayElement;
			}

			internal IAccessibleDayUIElement DayUIElement { get { return this.day; } }

			public override string Name
			{
				get { return this.day.Date.ToLongDateString(); }
			}
		}

		/// <summary>The accessible object of the activities of the view.</summary>
		public class MonthViewSingleBaseActivitiesAccessibleObjectBase : AccessibleObject
		{
			private readonly UltraMonthViewSingleBase control;

			public MonthViewSingleBaseActivitiesAccessibleObjectBase( UltraMonthViewSingleBase control )
			{
				this.control = control;
			}

			public override AccessibleObject Parent { get { return this.control.AccessibilityObject; } }

			public override AccessibleRole Role { get { return AccessibleRole.List; } }

			public override string Name { get { return "Activities"; } }
		}

		/// <summary>The accessible object of an owner's column.</summary>
		public class OwnerAccessibleObjectBase : AccessibleObjectWrapper
		{
			private readonly UltraMonthViewSingleBase control;
			private readonly Owner owner;

			public OwnerAccessibleObjectBase( UltraMonthViewSingleBase control, Owner owner )
			{
				this.control = control;
				this.owner = owner;
			}

			/// <summary>The accessible object of the owner an owner element shows.</summary>
			protected OwnerAccessibleObjectBase( UIElement ownerElement )
				: this( ownerElement.Control as UltraMonthViewSingleBase,
					ownerElement is MonthViewSingle.OwnerUIElement ? ( (MonthViewSingle.OwnerUIElement)ownerElement ).Owner : null )
			{
			}

			public override AccessibleObject Parent { get { return this.control.AccessibilityObject; } }

			public override AccessibleRole Role { get { return AccessibleRole.Column; } }

			public override string Name { get { return this.owner != null ? this.owner.Name : string.Empty; } }
		}

		#endregion // Accessibility


		#region Week view and month view services

		private UltraMonthViewSingleEventManager eventManager = null;
		private bool autoAppointmentDialog = true;
		private int scrollChangeSmall = 1;
		private ScrollBarInfo verticalScrollBar = null;
		private ISelectionStrategy daySelectionStrategy = null;
		private ISelectionStrategy activitySelectionStrategy = null;

		private static readonly object EVENT_BEFORESCROLL = new object();
		private static readonly object EVENT_AFTERSCROLL = new object();
		private static readonly object EVENT_BEFOREACTIVITIESDELETED = new object();

		/// <summary>Enables and disables the view's events.</summary>
		[Browsable( false )]
		public UltraMonthViewSingleEventManager EventManager
		{
			get
			{
				if ( this.eventManager == null )
					this.eventManager = new UltraMonthViewSingleEventManager( this );

				return this.eventManager;
			}
		}

		/// <summary>Whether a double click or Enter opens the appointment dialog.</summary>
		[DefaultValue( true )]
		public bool AutoAppointmentDialog
		{
			get { return this.autoAppointmentDialog; }
			set { this.autoAppointmentDialog = value; }
		}

		/// <summary>The number of weeks a line scroll moves.</summary>
		[DefaultValue( 1 )]
		public int ScrollChangeSmall
		{
			get { return this.scrollChangeSmall; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "value" );

				this.scrollChangeSmall = value;
			}
		}

		/// <summary>The vertical scroll bar of the weeks, which the week view creates and its InitializeScrollbar sets up.</summary>
		internal ScrollBarInfo VerticalScrollBar
		{
			get { return this.verticalScrollBar; }
			set { this.verticalScrollBar = value; }
		}

		/// <summary>The earliest date the scroll bar reaches: the first day of the week of the calendar's MinDate.</summary>
		internal DateTime GetEarliestThumbDate()
		{
			return this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.MinDate.Date );
		}

		/// <summary>The latest date the scroll bar reaches: the first day of the week of the calendar's MaxDate.</summary>
		internal DateTime GetLatestThumbDate()
		{
			return this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.MaxDate.Date );
		}

		/// <summary>The element that holds the view's weeks: the owner area when activities are grouped by owner, else the control's element.</summary>
		internal UIElement GetCalendarContainerElement()
		{
			return this.ControlUIElement;
		}

		/// <summary>The element that holds the weeks under the point: the owner's element there, else the control's element.</summary>
		internal UIElement GetCalendarContainerElement( int x, int y )
		{
			UIElement main = this.ControlUIElement;
			UIElement owner = main != null ? FindOwnerElementAt( main, new Point( x, y ) ) : null;

			return owner ?? main;
		}

		private static UIElement FindOwnerElementAt( UIElement parent, Point point )
		{
			foreach ( UIElement child in parent.ChildElements )
			{
				if ( !child.Rect.Contains( point ) )
					continue;

				if ( child is MonthViewSingle.OwnerUIElement )
					return child;

				UIElement found = FindOwnerElementAt( child, point );

				if ( found != null )
					return found;
			}

			return null;
		}

		/// <summary>The date without its time.</summary>
		internal DateTime RemoveTime( DateTime date )
		{
			return date.Date;
		}

		/// <summary>True when the date is the active day.</summary>
		internal bool IsDayActive( DateTime date )
		{
			Day active = this.CalendarInfo.ActiveDay;
			return active != null && active.Date == date.Date;
		}

		/// <summary>Resolves the font settings the appearance still lacks from the control's font.</summary>
		internal void ResolveRemainingFontSettings( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( ( requestedProps & AppearancePropFlags.FontData ) == 0 )
				return;

			Font font = this.Font;
			if ( appearance.FontData.Name == null )
				appearance.FontData.Name = font.Name;
			if ( appearance.FontData.SizeInPoints <= 0 )
				appearance.FontData.SizeInPoints = font.SizeInPoints;
		}

		/// <summary>Returns the view as the selection manager of its strategies.</summary>
		internal ISelectionManager GetSelectionManager()
		{
			return this;
		}

		/// <summary>Drops the day selection strategy, so the next selection takes the calendar info's SelectTypeDay.</summary>
		internal void ResetSelectionStrategyDay()
		{
			this.daySelectionStrategy = null;
		}

		/// <summary>Drops the activity selection strategy, so the next selection takes the calendar info's SelectTypeActivity.</summary>
		internal void ResetSelectionStrategyActivity()
		{
			this.activitySelectionStrategy = null;
		}

		/// <summary>Starts editing the subject of the activity.</summary>
		internal void EditActivity( object item, bool selectAll )
		{
			ActivityBase activity = item as ActivityBase;
			if ( activity == null || ( activity is Appointment && ( (Appointment)activity ).Locked ) )
				return;

			UIElement element = activity is Appointment ? this.GetUIElementFromAppointment( (Appointment)activity )
				: activity is Note ? this.GetUIElementFromNote( (Note)activity )
				: null;

			if ( element != null )
				this.EnterEditMode( activity, element.GetType() );
		}

		/// <summary>Opens the appointment dialog for the selected appointment, or a new one for the active day.</summary>
		internal void DisplayAppointmentDialog()
		{
			UltraCalendarInfo info = this.CalendarInfo;

			if ( info.SelectedAppointments.Count > 0 )
				info.DisplayAppointmentDialog( info.SelectedAppointments[0] );
			else if ( info.ActiveDay != null )
				info.DisplayAppointmentDialog( info.ActiveDay.Date, info.ActiveDay.Date.AddDays( 1 ), true, this.ActiveOwner );
		}

		/// <summary>Adds an all day appointment to the selected days (the active day without a selection) and starts editing its subject.</summary>
		internal void AddNewAppointmentForSelectedDays()
		{
			UltraCalendarInfo info = this.CalendarInfo;
			Day active = info.ActiveDay;
			if ( active == null )
				return;

			DateTime start = active.Date, end = active.Date;
			foreach ( DateRange range in info.SelectedDateRanges )
			{
				if ( range.StartDate < start ) start = range.StartDate;
				if ( range.EndDate > end ) end = range.EndDate;
			}

			Appointment appointment = info.Appointments.Add( start, end.AddDays( 1 ), string.Empty );
			appointment.AllDayEvent = true;
			if ( this.ActiveOwner != null )
				appointment.OwnerKey = this.ActiveOwner.Key;

			info.SelectedAppointments.Clear();
			info.SelectedAppointments.Add( appointment );
			this.EditActivity( appointment, true );
		}

		/// <summary>
		/// Deletes the selected appointments and notes, after the cancelable BeforeActivitiesDeleted
		/// (which can ask the user to confirm).
		/// </summary>
		internal void RemoveSelectedActivities()
		{
			UltraCalendarInfo info = this.CalendarInfo;
			if ( info.SelectedAppointments.Count == 0 && info.SelectedNotes.Count == 0 )
				return;

			BeforeActivitiesDeletedEventArgs e = new BeforeActivitiesDeletedEventArgs( this );
			CancelEventHandler handler = (CancelEventHandler)this.Events[EVENT_BEFOREACTIVITIESDELETED];
			if ( handler != null )
				handler( this, e );
			if ( e.Cancel )
				return;

			Appointment[] appointments = info.SelectedAppointments.SelectedAppointmentsArray;
			foreach ( Appointment appointment in appointments )
				info.Appointments.Remove( appointment );

			Note[] notes = new Note[info.SelectedNotes.Count];
			info.SelectedNotes.CopyTo( notes, 0 );
			foreach ( Note note in notes )
				info.Notes.Remove( note );
		}

		/// <summary>Raised before the view scrolls; a handler can cancel it.</summary>
		public event CancelEventHandler BeforeScroll
		{
			add { this.Events.AddHandler( EVENT_BEFORESCROLL, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFORESCROLL, value ); }
		}

		/// <summary>Raised after the view scrolled.</summary>
		public event EventHandler AfterScroll
		{
			add { this.Events.AddHandler( EVENT_AFTERSCROLL, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERSCROLL, value ); }
		}

		/// <summary>Raised before the selected activities are deleted; a handler can cancel it.</summary>
		public event CancelEventHandler BeforeActivitiesDeleted
		{
			add { this.Events.AddHandler( EVENT_BEFOREACTIVITIESDELETED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREACTIVITIESDELETED, value ); }
		}

		protected virtual void OnBeforeScroll( BeforeScrollEventArgs e )
		{
			if ( !this.EventManager.CanFireEvent( UltraMonthViewSingleEventIds.BeforeScroll ) )
				return;

			CancelEventHandler handler = (CancelEventHandler)this.Events[EVENT_BEFORESCROLL];
			if ( handler != null )
				handler( this, e );
		}

		protected virtual void OnAfterScroll( AfterScrollEventArgs e )
		{
			if ( !this.EventManager.CanFireEvent( UltraMonthViewSingleEventIds.AfterScroll ) )
				return;

			EventHandler handler = (EventHandler)this.Events[EVENT_AFTERSCROLL];
			if ( handler != null )
				handler( this, e );
		}

		#endregion // Week view and month view services

		#region ISelectionManager

		Control ISelectionManager.GetControl() { return this; }

		ISelectionStrategy ISelectionManager.GetSelectionStrategy( ISelectableItem item )
		{
			UltraCalendarInfo info = this.CalendarInfo;

			if ( item is Day )
			{
				if ( this.daySelectionStrategy == null )
					this.daySelectionStrategy = CreateStrategy( info.SelectTypeDay );

				return this.daySelectionStrategy;
			}

			if ( item is ActivityBase )
			{
				if ( this.activitySelectionStrategy == null )
					this.activitySelectionStrategy = CreateStrategy( info.SelectTypeActivity );

				return this.activitySelectionStrategy;
			}

			return null;
		}

		private ISelectionStrategy CreateStrategy( SelectType type )
		{
			return CreateStrategy( this, type );
		}

		/// <summary>The selection strategy of the select type, for the manager (the month views').</summary>
		internal static ISelectionStrategy CreateStrategy( ISelectionManager manager, SelectType type )
		{
			switch ( type )
			{
				case SelectType.None: return new SelectionStrategyNone( manager );
				case SelectType.Single: return new SelectionStrategySingle( manager );
				case SelectType.SingleAutoDrag: return new SelectionStrategySingleAutoDrag( manager );
				case SelectType.Extended: return new SelectionStrategyExtended( manager );
				default: return new SelectionStrategyExtendedAutoDrag( manager );
			}
		}

		ISelectableItem ISelectionManager.GetPivotItem( ISelectableItem item ) { return this.pivotItem; }

		void ISelectionManager.SetPivotItem( ISelectableItem item, bool isRangeSelect )
		{
			if ( !isRangeSelect )
				this.pivotItem = item;
		}

		ISelectableItem ISelectionManager.ItemNearestPoint( Point point, ISelectableItem lastItem )
		{
			return lastItem is Day ? this.GetDayFromPoint( point.X, point.Y ) : null;
		}

		void ISelectionManager.TranslateItem( ref ISelectableItem item ) { }

		bool ISelectionManager.ActivateItem( ISelectableItem item )
		{
			Day day = item as Day;
			if ( day != null )
				this.CalendarInfo.ActiveDay = day;

			return true;
		}

		bool ISelectionManager.SelectItem( ISelectableItem item, bool clearExistingSelection )
		{
			UltraCalendarInfo info = this.CalendarInfo;
			Day day = item as Day;
			if ( day != null )
			{
				info.SelectedDateRanges.Add( day.Date, clearExistingSelection );
				return true;
			}

			if ( clearExistingSelection )
			{
				info.SelectedAppointments.Clear();
				info.SelectedHolidays.Clear();
				info.SelectedNotes.Clear();
			}

			if ( item is Appointment )
				info.SelectedAppointments.Add( (Appointment)item );
			else if ( item is Holiday )
				info.SelectedHolidays.Add( (Holiday)item );
			else if ( item is Note )
				info.SelectedNotes.Add( (Note)item );
			else
				return false;

			return true;
		}

		bool ISelectionManager.SelectRange( ISelectableItem item, bool clearExistingSelection )
		{
			Day day = item as Day;
			Day pivot = this.pivotItem as Day;
			if ( day == null || pivot == null )
				return ( (ISelectionManager)this ).SelectItem( item, clearExistingSelection );

			DateTime start = day.Date < pivot.Date ? day.Date : pivot.Date;
			DateTime end = day.Date < pivot.Date ? pivot.Date : day.Date;
			this.CalendarInfo.SelectedDateRanges.Add( start, end, clearExistingSelection );
			return true;
		}

		bool ISelectionManager.UnselectItem( ISelectableItem item, bool clearExistingSelection )
		{
			UltraCalendarInfo info = this.CalendarInfo;
			if ( item is Day )
				info.SelectedDateRanges.Remove( ( (Day)item ).Date );
			else if ( item is Appointment )
				info.SelectedAppointments.Remove( (Appointment)item );
			else if ( item is Holiday )
				info.SelectedHolidays.Remove( (Holiday)item );
			else if ( item is Note )
				info.SelectedNotes.Remove( (Note)item );
			else
				return false;

			return true;
		}

		bool ISelectionManager.UnselectRange( ISelectableItem item, bool clearExistingSelection )
		{
			return ( (ISelectionManager)this ).UnselectItem( item, clearExistingSelection );
		}

		bool ISelectionManager.IsItemSelectableWithCurrentSelection( ISelectableItem item )
		{
			return item != null && item.IsSelectable;
		}

		bool ISelectionManager.IsMaxSelectedItemsExceeded( ISelectableItem item ) { return false; }

		void ISelectionManager.SetInitialSelection( ISelectableItem item ) { }

		void ISelectionManager.ClearInitialSelection() { }

		void ISelectionManager.EnterSnakingMode( ISelectableItem item ) { }

		/// <summary>A press on a selected appointment starts a drag of the selected appointments from the day pressed.</summary>
		bool ISelectionManager.OnDragStart( ISelectableItem item, Point mousePosition )
		{
			DateTime? date = item is Appointment ? this.DateTimeFromPoint( mousePosition ) : null;
			if ( date == null )
				return false;

			this.activityDragInfo = new ActivityDragInfo( this );
			this.activityDragInfo.StartDragDate = date.Value;
			this.activityDragInfo.LastDragDate = date.Value;
			this.activityDragInfo.SetAppointmentTimes( this.CalendarInfo.SelectedAppointments );
			return true;
		}

		/// <summary>Moves the dragged appointments by the days between the day pressed and the day under the mouse.</summary>
		void ISelectionManager.OnDragMove( ref MouseMessageInfo msginfo )
		{
			DateTime? date = this.DateTimeFromPoint( msginfo.Location );
			if ( this.activityDragInfo == null || date == null || date.Value == this.activityDragInfo.LastDragDate )
				return;

			this.activityDragInfo.LastDragDate = date.Value;
			this.activityDragInfo.OffsetAppointmentTimes( date.Value );
		}

		/// <summary>Ends the drag; a cancelled one puts the appointments back on the days they started on.</summary>
		void ISelectionManager.OnDragEnd( bool cancelled )
		{
			if ( this.activityDragInfo != null && cancelled )
				this.activityDragInfo.OffsetAppointmentTimes( this.activityDragInfo.StartDragDate );

			this.activityDragInfo = null;
		}

		void ISelectionManager.OnMouseUp( ref MouseMessageInfo msginfo ) { }

		bool ISelectionManager.DoesDragNeedScrollHorizontal( Point mouseLocation, ref int timerInterval ) { return false; }

		bool ISelectionManager.DoesDragNeedScrollVertical( Point mouseLocation, ref int timerInterval ) { return false; }

		void ISelectionManager.DoDragScrollHorizontal( int timerInterval ) { }

		void ISelectionManager.DoDragScrollVertical( int timerInterval ) { }

		#endregion // ISelectionManager


		#region State the derived views keep

		internal Infragistics.Shared.UltraLicense license = null;
		internal IEditableActivity editModeActivity = null;
		internal ISelectableItem pivotItem = null;
		private ActivityDragInfo activityDragInfo = null;
		internal int lastScrollValue = 0;
		internal bool isDraggingScrollThumb = false;
		internal bool scrollActionCanceled = false;
		internal bool sendAccessibilityFocusEventOnPaint = false;
		internal bool sendAccessibilityReorderEventOnPaint = false;

		#endregion // State the derived views keep

		#region IEmbeddableEditorOwner

		internal override IEmbeddableEditorOwner GetIEmbeddableEditorOwnerImplementation()
		{
			return this;
		}

		IEditableActivity IEmbeddableEditorOwner.ActivityInEditMode { get { return this.editModeActivity; } }

		bool IEmbeddableEditorOwner.IsInEditMode
		{
			get
			{
				if ( this.editModeActivity == null )
					return false;

				EmbeddableEditorBase editor = this.AppointmentEditorResolved;
				return editor != null && editor.IsInEditMode;
			}
		}

		bool IEmbeddableEditorOwner.ExitEditMode( bool forceExit, bool applyChanges )
		{
			EmbeddableEditorBase editor = this.AppointmentEditorResolved;
			if ( this.editModeActivity == null || editor == null || !editor.IsInEditMode )
				return true;

			if ( !editor.ExitEditMode( forceExit, applyChanges ) )
				return false;

			this.editModeActivity.EditModeControl = null;
			this.editModeActivity = null;
			this.DirtyControlChildElements( true );
			return true;
		}

		bool IEmbeddableEditorOwner.IsKeyMapped( Keys keyData )
		{
			return this.IsKeyMapped( keyData );
		}

		string IEmbeddableEditorOwner.GetActivityText( IEditableActivity activity )
		{
			Appointment appointment = activity as Appointment;
			if ( appointment != null )
				return appointment.Subject;

			Note note = activity as Note;
			return note != null ? note.Description : string.Empty;
		}

		void IEmbeddableEditorOwner.ResolveEditAppearance( IEditableActivity activity, bool isInEditMode, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			Appointment appointment = activity as Appointment;
			Note note = activity as Note;

			if ( appointment != null )
				this.ResolveAppointmentAppearance( appointment, ref appearance, ref requestedProps );
			else if ( note != null )
				this.ResolveNoteAppearance( note, ref appearance, ref requestedProps );
		}

		void IEmbeddableEditorOwner.EnterEditModeOnActivity( IEditableActivity activity, EmbeddableUIElementBase embeddableElement )
		{
			if ( activity.IsReadOnly || activity.EditModeControl == this )
				return;

			if ( activity.EditModeControl != null )
			{
				activity.EditModeControl.EditorInfoProvider.ExitEditMode( false, true );
				if ( activity.EditModeControl != null )
					return;
			}

			if ( this.editModeActivity != null && !( (IEmbeddableEditorOwner)this ).ExitEditMode( false, true ) )
				return;

			this.editModeActivity = activity;
			activity.EditModeControl = this;
			this.AppointmentEditorResolved.EnterEditMode( embeddableElement );
		}

		bool IEmbeddableEditorOwner.IsActivityMultiline( IEditableActivity activity )
		{
			return activity is Note;
		}

		EmbeddableEditorBase IEmbeddableEditorOwner.GetEditor( IEditableActivity activity )
		{
			return this.AppointmentEditorResolved;
		}

		bool IEmbeddableEditorOwner.IsActivityInEditMode( IEditableActivity activity )
		{
			return activity != null && activity.IsInEditMode && activity.EditModeControl == this;
		}

		bool IEmbeddableEditorOwner.OnEditorBeforeEnterEditMode( EmbeddableEditorBase editor, IEditableActivity activity )
		{
			return editor != null && activity != null;
		}

		void IEmbeddableEditorOwner.OnActivityDoubleClick( IEditableActivity activity )
		{
			Appointment appointment = activity as Appointment;
			if ( appointment != null && this.AutoAppointmentDialog )
				this.CalendarInfo.DisplayAppointmentDialog( appointment );
		}

		bool IEmbeddableEditorOwner.WrapActivityText( IEditableActivity activity )
		{
			return activity is Note;
		}

		Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker IEmbeddableEditorOwner.GetSpellChecker( IEditableActivity activity )
		{
			return activity.ActivityType == ActivityTypeEnum.Appointment ? this.CalendarInfo.SpellCheckerForAppointmentSubject : null;
		}

		#endregion // IEmbeddableEditorOwner

		#region Overridables

		private CalendarInfoChangedEventHandler calendarInfoChangedHandler;

		/// <summary>Takes the calendar info's change notifications, as the day view does.</summary>
		protected override void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			base.OnCalendarInfoAttach( newInfo, oldInfo );

			if ( this.calendarInfoChangedHandler == null )
				this.calendarInfoChangedHandler = ( sender, e ) => this.OnCalendarInfoChanged( e );
			if ( oldInfo != null )
				oldInfo.CalendarInfoChanged -= this.calendarInfoChangedHandler;
			if ( newInfo != null )
				newInfo.CalendarInfoChanged += this.calendarInfoChangedHandler;
		}

		/// <summary>Raised after the calendar info's data changed.</summary>
		protected virtual void OnCalendarInfoChanged( CalendarInfoChangedEventArgs args )
		{
			this.BorderStyleCache.Reset();
			this.DirtyControlChildElements( true );
		}

		/// <summary>Makes the elements lay themselves out again, and redraws them when <paramref name="invalidate"/>.</summary>
		protected virtual void DirtyControlChildElements( bool invalidate )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element == null )
				return;

			element.DirtyChildElements();
			if ( invalidate )
				element.Invalidate();
		}

		/// <summary>The border styles the view resolved.</summary>
		internal abstract MonthViewSingleBaseBorderStyleCache BorderStyleCache { get; }

		/// <summary>The type of the view's day elements.</summary>
		protected internal abstract Type DayUIElementType { get; }

		/// <summary>The type of the element that groups a day's activities.</summary>
		internal abstract Type DayGroupingUIElementType { get; }

		protected internal abstract DateTime GetFirstVisibleDateInWeekFromDate( DateTime date );
		protected abstract bool IsScrollDateWithinRange( DateTime date, bool backward );
		protected abstract UIElement GetUIElementFromAppointment( Appointment appointment );
		protected abstract UIElement GetUIElementFromHoliday( Holiday holiday );
		protected abstract UIElement GetUIElementFromNote( Note note );
		protected abstract void InitializeScrollbar();
		protected abstract UIElement GetAppointmentTimeFromPoint( int x, int y );
		protected internal abstract bool ScrollControl( int numberOfWeeks, bool backward, ScrollEventType scrollEventType, bool fireEvents );
		protected abstract void OnScrollValueChanged();
		protected abstract void OnInternalScroll( ScrollEventArgs args );
		internal abstract DateTime GetFirstVisibleDayAsDateTime();
		internal abstract DateTime GetLastVisibleDayAsDateTime();
		protected internal abstract void ResolveDayAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner );
		protected internal abstract void ResolveSelectedDayHeaderAppearance( DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps );
		internal abstract UIElement DateElementFromPoint( Point point );

		/// <summary>The number of weeks a page scroll moves.</summary>
		public abstract int ScrollChangeLarge { get; set; }

		/// <summary>The first day shown.</summary>
		public abstract Day FirstVisibleDay { get; }

		public abstract Day GetDayFromPoint( int x, int y );
		public abstract Appointment GetAppointmentFromPoint( int x, int y );
		public abstract Holiday GetHolidayFromPoint( int x, int y );
		public abstract Note GetNoteFromPoint( int x, int y );
		public abstract DayOfWeek GetDayOfWeekFromPoint( int x, int y );
		public abstract Week GetWeekFromPoint( int x, int y );

		/// <summary>True when the view's key action mappings handle the key in the current state.</summary>
		protected internal virtual bool IsKeyMapped( Keys keyData )
		{
			return this.GetKeyActionMappings().IsKeyMapped( keyData, this.GetCurrentState() );
		}

		#endregion // Overridables
	}
}
