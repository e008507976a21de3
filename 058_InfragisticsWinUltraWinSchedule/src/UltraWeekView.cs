using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Design;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinSchedule.WeekView;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
using System.Windows.Forms.Design;
using DayUIElement = Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Component for displaying week information.
	/// </summary>
	[ ToolboxBitmapAttribute(typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraWeekView.png") ]
	[ Designer("Infragistics.Win.UltraWinSchedule.UltraWeekViewDesigner, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral") ]
	[ DefaultProperty("Name") ]
	[ DefaultEvent("Click") ]
	[ LocalizedDescription("LD_UltraWeekView") ]
	public partial class UltraWeekView : UltraMonthViewSingleBase, Infragistics.Shared.IUltraLicensedComponent 
	{
		#region members

		private UIElement									mainElement = null;						// the main element of the view
		private Week										week        = null;						// Current week
		private DateTime									previousActiveDay = DateTime.MinValue;	// the active day last shown, kept across calendar info changes
		private ToolTip										scrollTipValue = null;					// the tip that shows the date while the scroll thumb is dragged

		/// <summary>The tip that shows the date the week would scroll to while the scroll thumb is dragged.</summary>
		private ToolTip scrollTip
		{
			get
			{
				if ( this.scrollTipValue == null )
					this.scrollTipValue = new ToolTip( this );

				return this.scrollTipValue;
			}
		}
		private UIElementBorderStyle						borderStyleDayHeader;						// The border style for the day headers
		private const UIElementBorderStyle					defaultBorderStyleDayHeader     = UIElementBorderStyle.Default;			// Default value for BorderStyleDayHeader
		
		private int											scrollChangeLarge               = defaultScrollChangeLarge;  // Value returned for ScrollChangeLarge
		private const int									defaultScrollChangeLarge        = 1;			// Default value for ScrollChangeLarge

		private System.DateTime						scrollDate = new System.DateTime();
		private Infragistics.Win.UltraWinSchedule.WeekView.KeyActionMappings	keyActionMappings = null;
		private WeekViewBorderStyleCache			borderStyleCache = null;

		#endregion //Members

		#region Constructor 

		/// <summary>
		/// UltraWeekView constructor.
		/// </summary>
		public UltraWeekView( )
		{
			try
			{
				// A missing license file throws FileNotFoundException, which is ignored, so the
				// control can still be created without a license.
				this.license = System.ComponentModel.LicenseManager.Validate( typeof( UltraWeekView ), this ) as Infragistics.Shared.UltraLicense;
			}
			catch ( System.IO.FileNotFoundException )
			{
				// If the license file is not found an exception will be thrown.
			}

			this.mainElement = new UltraWeekViewUIElement( this );

			// The scroll bar of the weeks: its scrolls and value changes go to OnInternalScroll and OnScrollValueChanged.
			this.VerticalScrollBar = new ScrollBarInfo( this, Orientation.Vertical, this.Appearances );
			this.VerticalScrollBar.Scroll += ( sender, e ) => this.OnInternalScroll( e );
			this.VerticalScrollBar.ValueChanged += ( sender, e ) => this.OnScrollValueChanged( );

			// Gives the control a default size of 300 by 225 before it is first laid out.
			this.SetBoundsCore(0,0,300,225, BoundsSpecified.All);
		}
		#endregion //Constructor

		#region About

		/// <summary>
		/// This returns the About dialog editor for the component. For internal use only.  It is not intended to be used from code.
		/// </summary>
		[DesignOnly(true)]
		[LocalizedDescription("LD_UltraWeekView_P_About")]
		[LocalizedCategory("LC_Design")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ParenthesizePropertyName(true)]
		[Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(UITypeEditor))]
		public object About
		{
			get { return null; }
		}

		#endregion //About

		#region IUltraLicensedComponent.License
		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
		{
			get { return this.license; }
		}
		#endregion //IUltraLicensedComponent.License

		#region CurrentState

		internal override KeyActionMappingsBase GetKeyActionMappings()
		{
			return this.KeyActionMappings;
		}



		internal override long GetCurrentState()
		{
			return (int) this.CurrentState;
		}

		/// <summary>
		/// Returns the current state of the control, which determines the allowed key actions.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public UltraWeekViewState CurrentState
		{
			get
			{
				UltraWeekViewState state = 0;

				if ( this.CalendarInfo.ActiveDay != null )
					state |= UltraWeekViewState.Day;

				if ( this.EditorInfoProvider.IsInEditMode )
					state |= UltraWeekViewState.ActivityInEditMode;

				if ( this.pivotItem is Day )
					state |= UltraWeekViewState.PivotItemIsDay;

				if ( !( this.pivotItem is Day ) && this.pivotItem != null )
					state |= UltraWeekViewState.PivotItemIsActivity;

				// FirstDayInWeek and LastDayInWeek compare dates only, so the time part of the
				// active day does not matter.
				if ( this.RemoveTime( this.GetFirstVisibleDayAsDateTime() ) == this.RemoveTime( this.CalendarInfo.ActiveDay.Date ) )
					state |= UltraWeekViewState.DayFirst;

				if ( this.RemoveTime( this.GetLastVisibleDayAsDateTime() ) == this.RemoveTime( this.CalendarInfo.ActiveDay.Date ) )
					state |= UltraWeekViewState.DayLast;

				if ( this.pivotItem is Day )
				{
					Day pivotDay = this.pivotItem as Day;
					DayUIElement dayElement = this.FindDayUIElement( pivotDay.Date );

					if ( dayElement != null )
					{
						// The half-row flags mark days that share one row cell, so that up and
						// down keys can move within that cell.
						if ( dayElement.Position == DaySizeAndPositionInfo.TopHalfOfRow )
							state |= UltraWeekViewState.TopHalfOfRow;

						if ( dayElement.Position == DaySizeAndPositionInfo.BottomHalfOfRow )
							state |= UltraWeekViewState.BottomHalfOfRow;
					}
				}

				if ( this.CalendarInfo.SelectedAppointments.Count > 0 )
					state |= UltraWeekViewState.SelectedAppointments;

				if ( this.CalendarInfo.SelectedAppointments.Count == 0 &&
					this.CalendarInfo.SelectedHolidays.Count == 0 &&
					this.CalendarInfo.SelectedNotes.Count == 0 )
					state |= UltraWeekViewState.NoSelectedActivities;

				if ( this.AutoAppointmentDialog )
					state |= UltraWeekViewState.AutoAppointmentDialogEnabled;

				if ( this.pivotItem is Appointment )
				{
					if ( ((Appointment)this.pivotItem).LockedResolved )
						state |= UltraWeekViewState.ActivityIsLocked;
				}

				if ( this.pivotItem is Note )
				{
					if ( ((Note)this.pivotItem).LockedResolved )
						state |= UltraWeekViewState.ActivityIsLocked;
				}

				if ( this.CalendarInfo.NextDayIsInMinMaxRange )
					state |= UltraWeekViewState.NextDayIsInMinMaxRange;

				if ( this.CalendarInfo.PreviousDayIsInMinMaxRange )
					state |= UltraWeekViewState.PreviousDayIsInMinMaxRange;

				if ( this.EditorInfoProvider.IsInEditMode )
				{
					if ( this.editModeActivity != null )
					{
						if ( this.editModeActivity is Appointment )
							state |= UltraWeekViewState.AppointmentInEditMode;
						else if ( this.editModeActivity is Note )
							state |= UltraWeekViewState.NoteInEditMode;
					}
				}

				return state;
			}
		}

		#endregion //CurrentState

		#region OnGotFocus
		/// <summary>
		/// OnGotFocus override.
		/// </summary>
		/// <param name="e">An EventArgs containing event data.</param>
		protected override void OnGotFocus( EventArgs e )
		{
			// The focus event is sent to accessibility clients only when focus really is inside
			// the control.
			if ( this.ContainsFocus )
				this.AccessibilityNotifyClientsInternal( System.Windows.Forms.AccessibleEvents.Focus, 0 ); 

			base.OnGotFocus( e );
		}
		#endregion OnGotFocus

		#region OnCreateControl
		/// <summary>
		/// Sets up the scroll bar of the weeks once the control is created: its middle stands for the week shown.
		/// </summary>
		protected override void OnCreateControl( )
		{
			base.OnCreateControl( );
			this.InitializeScrollbar( );
		}
		#endregion OnCreateControl

		#region Overridden Virtual Property

		#region ControlUIElement

		private static readonly object EVENT_AFTERPERFORMACTION = new object();
		private static readonly object EVENT_BEFOREPERFORMACTION = new object();

		/// <summary>
		/// Returns the main element of the control.
		/// </summary>
		protected override Infragistics.Win.ControlUIElementBase ControlUIElement
		{
			get { return (UltraWeekViewUIElement)this.mainElement; }
		}

		#endregion //ControlUIElement

		#region OnCalendarLookChanged
		/// <summary>
		/// Called after the look changes.  Dirties all children.
		/// </summary>
		/// <param name="args"></param>
		protected override void OnCalendarLookChanged(CalendarLookChangedEventArgs args)
		{            
			base.OnCalendarLookChanged(args);

			if (args.PropChangeInfo.PropId is PropertyIds)
			{
				switch ((PropertyIds)args.PropChangeInfo.PropId)
				{
					case PropertyIds.ScrollBarLook:

						// The scroll bar look is copied only when the change came directly from
						// the look, not from a nested trigger.
						if (args.PropChangeInfo.Trigger == null)
						{
                            if (this.VerticalScrollBar != null )
							    this.VerticalScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
						}

						break;

				}
			}

			this.DirtyControlChildElements(true);
		}
		#endregion //OnCalendarLookChanged

		#region OnCalendarInfoChanged

		/// <summary>
		/// Dirties calendar elements when one of the calendar's collections are changed.
		/// </summary>
		/// <param name="args"></param>
		protected override void OnCalendarInfoChanged(CalendarInfoChangedEventArgs args)
		{
			base.OnCalendarInfoChanged(args);

			// verify the child elements exist
			if (this.ControlUIElement.ChildElements.Count == 0)
				this.ControlUIElement.VerifyChildElements();

			UIElement container = null;

			// With appointment grouping the days sit under the owner area where one is laid out,
			// otherwise they sit under the week area.
			if (this.IsAppointmentGroupingInEffect)
				container = this.ControlUIElement.GetDescendant(typeof(OwnerAreaUIElement));
			if (container == null)
				container = this.ControlUIElement.GetDescendant(typeof(WeekAreaUIElement));

			if (container == null)				
				return;
			
			switch ((PropertyIds)args.PropChangeInfo.PropId )
			{
				case PropertyIds.Appointments:
				case PropertyIds.Holidays:
				case PropertyIds.Notes:
				{
					// dirty the entire day area
					//
					container.DirtyChildElements(true);

					return;
				}

				case PropertyIds.YearsList:
				case PropertyIds.DaysOfMonth:
				case PropertyIds.DaysOfYear:
				{
					// if we have a trigger try to get the associated day element
					// and dirty it. Otherwise dirty the container of that day
					//
					Day day = null;

					// Only a change traced to one Day repaints just that day's element. Without a
					// source, the whole container is repainted.
					day = (Day)args.PropChangeInfo.FindSource( typeof(Day) );

					if ( day != null)
					{
						DayUIElement dayUIE = this.FindDayUIElement( day.Date );

						// dirty the day element
						if (dayUIE != null)
							dayUIE.DirtyChildElements(true);									
					}
					else
						container.DirtyChildElements(true);					

					return;
				}
				case PropertyIds.DaysOfWeek:
				{
					// Changing which weekdays are visible moves the first visible day, so the
					// scroll anchor is reset to it. Otherwise the thumb midpoint would map to a
					// stale date.
					base.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();

					this.ControlUIElement.DirtyChildElements( true );
					return;
				}
				case PropertyIds.FirstDayOfWeek:
				{
					this.sendAccessibilityReorderEventOnPaint = true;

					FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
					this.ControlUIElement.DirtyChildElements(true);
					return;
				}															 
				case PropertyIds.SelectedAppointments:
				case PropertyIds.SelectedHolidays:
				case PropertyIds.SelectedNotes:
				{						
					this.ControlUIElement.DirtyChildElements(true);
					return;
				}															 

				case PropertyIds.SelectedDays:
				case PropertyIds.AlternateSelectedDays:
				{
					container.DirtyChildElements();
					return;
				}
				case PropertyIds.ActiveDay:
				{
					// When the active day has no element it lies outside the shown week, so the
					// view scrolls to it instead of only repainting.
					DayUIElement activeDayElement = this.FindDayUIElement( this.CalendarInfo.ActiveDay.Date );

					// if we can't find the day, the active day must have changed.  We need to scroll to it.
					//
					if ( activeDayElement != null && container != null )
						container.DirtyChildElements( true );
					else
						this.ScrollDayIntoView( this.CalendarInfo.ActiveDay.Date );

					// The active date is remembered so that OnCalendarInfoAttach can leave the
					// visible week alone when the same date stays active after an attach.
					this.previousActiveDay = this.CalendarInfo.ActiveDay.Date;
					this.sendAccessibilityFocusEventOnPaint = true;

					return;
				}
				case PropertyIds.SelectTypeDay:
				{
					this.ResetSelectionStrategyDay();
					return;
				}
				case PropertyIds.SelectTypeActivity:
				{
					this.ResetSelectionStrategyActivity();
					return;
				}
				// these will just cause a repaint of all elements
				case PropertyIds.MaxSelectedDays:
				case PropertyIds.MonthsOfYear:
				case PropertyIds.WeeksOfYear:						
				case PropertyIds.Appearances:
				default:
				{
					this.ControlUIElement.DirtyChildElements();
					return;
				}
			}
		}
		#endregion //OnCalendarInfoChanged

		#region OnCalendarInfoAttach

		/// <summary>
		/// Sets the current week to the calendars activeDay. Then calls the base members.
		/// </summary>
		/// <param name="newInfo"></param>
		/// <param name="oldInfo"></param>
		protected override void OnCalendarInfoAttach(UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo)
		{
			if (newInfo != null)
			{
				DateTime previousActiveDay = this.previousActiveDay;

				// The week is moved only when the new calendar's active day differs from the last
				// one shown, so attaching again keeps the week that the user scrolled to.
				// The VisibleWeek getter then takes the active day's week, the one before for a Sunday.
				if (previousActiveDay != newInfo.ActiveDay.Date)
				{
					this.week = null;
					this.DirtyControlChildElements(true);
				}
			}

			base.OnCalendarInfoAttach(newInfo, oldInfo);
		}
		#endregion //OnCalendarInfoAttach

		#region DayNumberHeightPadding

		/// <summary>
		/// Ensures that the day header height is set as small as possible.
		/// </summary>
		protected internal override int DayNumberHeightPadding
		{
			get 
			{
				// Overridden to avoid the padded value for
				// thicker day header borders in other view styles
                UltraCalendarLook look = this.CalendarLook;
				ViewStyle viewStyle = this.ViewStyleResolved;

				// Standard keeps the base padding. Other view styles use 1, because their day
				// headers draw no thick border.
				if (viewStyle == ViewStyle.Standard) 
					return base.DayNumberHeightPadding;

				return 1;
			}
		}		
		#endregion //DayNumberHeightPadding

		#region ShowSymbolCharacters

		internal override bool ShowSymbolCharacters
		{
			get
			{
				return true;
			}
		}

		#endregion //ShowSymbolCharacters 

		#endregion //Overridden Virtual Property

		#region Overriden Helper Methods

		#region DirtyControlChildElements

		/// <summary>
		/// Helper routine that tells the element the ui specific object to dirty its children
		/// </summary>
		/// <param name="invalidate"></param>
		protected override void DirtyControlChildElements(bool invalidate)
		{
			this.mainElement.DirtyChildElements(invalidate);
		}

		#endregion //DirtyControlChildElements

		#region GetFirstVisibleDateInWeekFromDate

		protected internal override DateTime GetFirstVisibleDateInWeekFromDate(DateTime date)
		{
			DayOfWeek firstVisibleDay = this.GetFirstVisibleDay();
			if (firstVisibleDay == null)
				return date;
			// A Sunday first day is moved to the first visible day after Sunday, so weeks line up
			// with the view's first column, as GetEffectiveFirstVisibleDayOfWeek does.
			if (firstVisibleDay.DayOfTheWeek == DayOfWeekEnum.Sunday)
			{
				firstVisibleDay = this.GetNextVisibleDay(DayOfWeekEnum.Sunday);
			}
			TimeSpan ts = new TimeSpan(1,0,0,0,0);
			for (int i=0;i<7;i++)
			{
				if (date.DayOfWeek == (System.DayOfWeek)firstVisibleDay.DayOfTheWeek)
				{
					break;
				}
				date = date.Subtract(ts);
			}
			return date;
		}
		#endregion //GetFirstVisibleDateInWeekFromDate

		#region IsScrollDateWithinRange

		/// <summary>
		/// The check compares week starts rather than raw dates. Going backward, the week holding
		/// the date must not begin before the week holding MinDate. Going forward, the week after
		/// it must not begin after the week holding MaxDate.
		/// </summary>
		protected override bool IsScrollDateWithinRange(System.DateTime date, bool backward)
		{
			if (backward)
			{
				System.DateTime earliestPossibleDate = this.GetFirstVisibleDateInWeekFromDate(date);
				if (earliestPossibleDate < this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.MinDate) )
						return false;
				return true;

			}
			System.DateTime latestDate = this.GetFirstVisibleDateInWeekFromDate(date);
			latestDate = latestDate.AddDays(7);
			if (latestDate > this.GetFirstVisibleDateInWeekFromDate(this.CalendarInfo.MaxDate))
				return false;
			return true;
		}

		#endregion //IsScrollDateWithinRange
		
		#region GetUIElementFromAppointment

		protected override UIElement GetUIElementFromAppointment(Appointment appointment)
		{
			WeekAreaUIElement weekArea = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
			if (weekArea == null) 
				return null;
			foreach (UIElement ue in weekArea.ChildElements)
			{
				if (ue is DayUIElement)
				{
					DayUIElement de = (DayUIElement)ue;
					foreach (UIElement uie in de.ChildElements)
					{
						if (uie is MultiDayAppointmentUIElement)
						{
							MultiDayAppointmentUIElement maui = (MultiDayAppointmentUIElement)uie;
							if (maui.Appointment == appointment)
								return uie;
						}
						if (uie is SingleDayAppointmentUIElement)
						{
							SingleDayAppointmentUIElement sdaui = (SingleDayAppointmentUIElement)uie;
							if (sdaui.Appointment == appointment)
								return uie;							
						}
					}
				}
			}
			return null;
		}

		#endregion //GetUIElementFromAppointment
		
		#region GetUIElementFromHoliday
		protected override UIElement GetUIElementFromHoliday(Holiday holiday)
		{
			WeekAreaUIElement weekArea = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
			if (weekArea == null) 
				return null;
			foreach (UIElement ue in weekArea.ChildElements)
			{
				if (ue is DayUIElement)
				{
					DayUIElement de = (DayUIElement)ue;
					foreach (UIElement uie in de.ChildElements)
					{
						if (uie is MultiDayHolidayUIElement)
						{
							MultiDayHolidayUIElement maui = (MultiDayHolidayUIElement)uie;
							if (maui.Holiday== holiday)
								return uie;
						}
						if (uie is SingleDayHolidayUIElement)
						{
							SingleDayHolidayUIElement sdaui = (SingleDayHolidayUIElement)uie;
							if (sdaui.Holiday == holiday)
								return uie;							
						}
					}
				}
			}
			return null;
		}
		#endregion
		
		#region GetUIElementFromNote
		protected override UIElement GetUIElementFromNote(Note note)
		{
			WeekAreaUIElement weekArea = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
			if (weekArea == null) 
				return null;
			foreach (UIElement ue in weekArea.ChildElements)
			{
				if (ue is DayUIElement)
				{
					DayUIElement de = (DayUIElement)ue;
					foreach (UIElement uie in de.ChildElements)
					{
						if (uie is NoteUIElement)
						{
							NoteUIElement maui = (NoteUIElement)uie;
							if (maui.Note== note)
								return uie;
						}
					}
				}
			}
			return null;
		}
		#endregion
        
		#region InitializeScrollbar
		protected override void InitializeScrollbar()
		{
			this.VerticalScrollBar.SmallChange = this.ScrollChangeSmall;
			this.VerticalScrollBar.LargeChange = this.ScrollChangeLarge;
			this.VerticalScrollBar.Maximum = 52;
			this.VerticalScrollBar.Minimum = 0;
			// The thumb starts at the middle of the 0..52 range, 52 / 2 = 26, so the first visible
			// week maps to 26 and each step away from it is one week forward or back.
			this.VerticalScrollBar.Value = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2; // By default the current date is in the middle of the scroll bar.
			this.lastScrollValue = this.VerticalScrollBar.Value;
			// A DateTime that was never assigned holds 1/1/0001, so this test runs only on the
			// first call and fixes FirstScrollDate as the date that the midpoint stands for. Later
			// calls keep that anchor, so thumb positions stay in step with dates.
			if (this.scrollDate.Year == 1 && this.scrollDate.Month == 1 && this.scrollDate.Day == 1)
			{
				this.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
				this.scrollDate = this.FirstScrollDate;
			}

		}
		#endregion //InitializeScrollbar

		#region GetAppointmentTimeFromPoint
		protected override UIElement GetAppointmentTimeFromPoint(int x, int y)
		{
			// Check the ancestors of the element at the given point.
			//
			Point p = new Point(x,y);
			UIElement ue = this.ControlUIElement.ElementFromPoint(p);
			if (ue != null)
			{
				for (UIElement e = ue.Parent; e != null; e = e.Parent)
				{
					if (e is Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentTimeRangeUIElement
						|| e is Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayAppointmentTimeUIElement)
						return e;
				}
			}

			return null;
		}

		#endregion //GetAppointmentTimeFromPoint
		
		#region ScrollControl

		/// <summary>
		/// Scrolls the control by the specified number of weeks
		/// </summary>
		/// <param name="numberOfWeeks">number of weeks to scroll</param>
		/// <param name="backward">if true the control is scrolled back number of days otherwise is scrolled forward</param>
		/// <param name="scrollEventType">scroll event type</param>
		/// <param name="fireEvents">specifies whether before and after scroll events are fired</param>
		/// <returns></returns>
		protected internal override bool ScrollControl(int numberOfWeeks, bool backward, System.Windows.Forms.ScrollEventType scrollEventType, bool fireEvents)
		{
			// An open editor must be committed first. If it stays in edit mode, for example
			// because validation refused the value, the scroll is dropped so that the editor is
			// not left over a day that has gone.
			if (this.EditorInfoProvider.IsInEditMode)
			{
				this.EditorInfoProvider.ExitEditMode(false, true);
				if (this.EditorInfoProvider.IsInEditMode)
					return false;
			}


			DateTime currentDateTime = this.GetFirstVisibleDayAsDateTime();
			int origThumbPos = this.VerticalScrollBar.Value;
			int numDaysToScroll = numberOfWeeks * 7;
			DateTime requestedDate;
			if (!backward)
				requestedDate = currentDateTime.AddDays(numDaysToScroll);
			else
				requestedDate = currentDateTime.Subtract(TimeSpan.FromDays(numDaysToScroll));

			Week requestedWeek = CalendarInfo.GetWeek(requestedDate);
			// Setting the canceled flag makes OnScrollValueChanged put the thumb back to its saved
			// value when the request falls outside the calendar range.
			if (!this.IsWeekInAllowableRange(requestedWeek))
			{
				this.scrollActionCanceled = true;
				return false;
			}

			// Fire BeforeScroll event
			//
			if (fireEvents)
			{
				Infragistics.Win.UltraWinSchedule.BeforeScrollEventArgs e = new BeforeScrollEventArgs(this, scrollEventType);
				OnBeforeScroll(e);
				if (e.Cancel)
					return false;
			}

			// Move the thumb by the number of weeks, keeping it within the scroll bar's range
			ScrollBarInfo vscrollBar = this.VerticalScrollBar;				
			DateTime earliestThumbDate = this.GetEarliestThumbDate();
			DateTime latestThumbDate = this.GetLatestThumbDate();
	
			// Near either end of the thumb dates the thumb snaps to Minimum or Maximum. Anywhere
			// else it moves by the week count and is clamped, so it can never leave the scroll
			// bar's range.
			if (requestedDate <= earliestThumbDate)
				vscrollBar.Value = vscrollBar.Minimum;
			else if (requestedDate >= latestThumbDate)
				vscrollBar.Value = vscrollBar.Maximum;
			else
			{
				int requestedValue = vscrollBar.Value;
				requestedValue += !backward ? numberOfWeeks : -numberOfWeeks;
				requestedValue = Math.Max(requestedValue, vscrollBar.Minimum);
				requestedValue = Math.Min(requestedValue, vscrollBar.Maximum);
				vscrollBar.Value = requestedValue;
			}

			// The saved value is the thumb position from before this scroll, so that a later
			// cancel in OnScrollValueChanged can restore it.
			this.lastScrollValue = origThumbPos;
			requestedWeek = CalendarInfo.GetWeek(requestedDate);

			// The week is checked a second time before it is assigned, because the VisibleWeek
			// setter throws for weeks out of range.
			if (this.IsWeekInAllowableRange(requestedWeek))
				this.VisibleWeek = requestedWeek;
			
			this.ControlUIElement.DirtyChildElements(true);
			
			// Fire after Scroll event
			//
			if (fireEvents)
			{
				Infragistics.Win.UltraWinSchedule.AfterScrollEventArgs e = new AfterScrollEventArgs(this, scrollEventType);
				OnAfterScroll(e);
			}

			// Day elements have been rebuilt for the new week, so accessibility clients are told
			// of the reorder at the next paint.
			this.sendAccessibilityReorderEventOnPaint = true;

			return true;
		}
		#endregion //ScrollControl

		#region OnScrollValueChanged
		/// <summary>
		/// Restores the thumb if the scroll was canceled, otherwise updates the scroll tip text.
		/// </summary>
		protected override void OnScrollValueChanged()
		{
			// A canceled scroll leaves the thumb where the user dragged it, so it is put back at
			// the value saved before the scroll, and the flag is cleared so that the next change
			// shows its tip text again.
			if (scrollActionCanceled)
			{
				this.VerticalScrollBar.Value = this.lastScrollValue;
				this.scrollActionCanceled = false;
			}
			else
			{
				System.DateTime currentDateTime = this.FirstScrollDate;
				// The thumb value is read as weeks away from the midpoint, measured from
				// FirstScrollDate. For example, with a range of 0..52 the midpoint is 26, and a
				// value of 30 gives FirstScrollDate plus 4 * 7 = 28 days.
				int scrollBarMidPoint = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;
				int difference = Math.Abs(this.VerticalScrollBar.Value - scrollBarMidPoint);
				if (this.VerticalScrollBar.Value > scrollBarMidPoint)				
					currentDateTime = currentDateTime.AddDays(difference * 7);				
				else if (this.VerticalScrollBar.Value < scrollBarMidPoint)				
					currentDateTime = currentDateTime.Subtract(TimeSpan.FromDays(difference * 7));
				
				// The short date pattern "d" may fail to format for some cultures or dates, so the
				// tip falls back to the default DateTime text instead of throwing while the thumb
				// moves.
				try	{ scrollTip.ToolTipText = currentDateTime.ToString("d"); }
				catch { scrollTip.ToolTipText = currentDateTime.ToString(); }							


			}
		}
		#endregion //OnScrollValueChanged

		#region OnInternalScroll

		/// <summary>
		/// Handles vertical scrolling.
		/// </summary>
		/// <param name="args">Information related to the scroll operation.</param>
		protected override void OnInternalScroll(ScrollEventArgs args )
		{
			switch (args.Type)
			{
				case ScrollEventType.SmallDecrement:
				case ScrollEventType.SmallIncrement:
				case ScrollEventType.LargeDecrement:
				case ScrollEventType.LargeIncrement:
				case ScrollEventType.ThumbPosition:
				case ScrollEventType.ThumbTrack:
				case ScrollEventType.First:
				case ScrollEventType.Last:
				{
					// First fire a scroll event and if it isn't canceled continue otherwise just
					// exit out of the method
					//
					Infragistics.Win.UltraWinSchedule.BeforeScrollEventArgs e = new BeforeScrollEventArgs(this, args.Type);
					OnBeforeScroll(e);
					if (e.Cancel)
					{
						this.scrollActionCanceled = true;						
						return;
					}
					else
						this.scrollActionCanceled = false;
					break;
				}
			}

			int weekDelta = 0;
			bool backward = false;

			switch ( args.Type )			
			{
                
				case ScrollEventType.First:
				{
					weekDelta = this.VerticalScrollBar.Value - this.VerticalScrollBar.Minimum;
					backward = true;
					break;
				}
				case ScrollEventType.Last:
				{
					weekDelta = this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Value;
					backward = false;
					break;
				}
				case ScrollEventType.SmallIncrement:
					weekDelta = ScrollChangeSmall;
					backward = false;
					break;
				case ScrollEventType.SmallDecrement:
					weekDelta = ScrollChangeSmall;
					backward = true;
					break;
				case ScrollEventType.LargeDecrement:
					weekDelta = ScrollChangeLarge;
					backward = true;
					break;
				case ScrollEventType.LargeIncrement:
					weekDelta = ScrollChangeLarge;
					backward = false;
					break;
				case ScrollEventType.ThumbPosition:
				{
					DateTime currentDateTime = this.FirstScrollDate;

					int scrollBarMidPoint = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;
					int difference = Math.Abs(this.VerticalScrollBar.Value - scrollBarMidPoint);

					if (this.VerticalScrollBar.Value > scrollBarMidPoint)				
						currentDateTime = currentDateTime.AddDays(difference * 7);				
					else if (this.VerticalScrollBar.Value < scrollBarMidPoint)				
						currentDateTime = currentDateTime.Subtract(TimeSpan.FromDays(difference * 7));
				
					// A thumb date inside the calendar range shows its week directly. Outside the
					// range the view goes to a week just inside the limit, and the thumb is moved
					// to match that week.
					if (currentDateTime >= this.CalendarInfo.MinDate && currentDateTime <= this.CalendarInfo.MaxDate )
					{
						this.VisibleWeek = this.CalendarInfo.GetWeek( currentDateTime );		
						this.DirtyControlChildElements(true);
					}
					else
					{						
						DateTime requestedDayResolved = DateTime.Today;

						// If the requestedDay is past max date then set it to first visible day of the 
						// week that lies a week before the max date.
						//
						if ( currentDateTime > this.CalendarInfo.MaxDate )
						{
							TimeSpan ts = new TimeSpan(7,0,0,0,0); // 7 days
							requestedDayResolved = this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.MaxDate.Subtract( ts ) );
						}
						
						// If the requestedDay is below min date, then set it to first visible day of the
						// week that lies a week after the min date.
						//
						if ( currentDateTime < this.CalendarInfo.MinDate )
							requestedDayResolved = this.GetFirstVisibleDateInWeekFromDate( this.CalendarInfo.MinDate.AddDays( 7 ) );

						Week requestedWeekResolved = this.CalendarInfo.GetWeek( requestedDayResolved );

						if ( this.IsWeekInAllowableRange( requestedWeekResolved) )
						{
							this.VisibleWeek = requestedWeekResolved;						
							this.SetThumbPositionFromDate( requestedDayResolved );
						}

						// Make sure that the thumbposition value is not reset.
						//
						args.NewValue = this.VerticalScrollBar .Value ;
						this.mainElement.DirtyChildElements();
					}						
					
					break;
				}								 
				case ScrollEventType.ThumbTrack:
				{					
					DateTime currentDateTime = this.FirstScrollDate;

					int scrollBarMidPoint = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;
					int difference = Math.Abs(this.VerticalScrollBar.Value - scrollBarMidPoint);

					if (this.VerticalScrollBar.Value > scrollBarMidPoint)				
						currentDateTime = currentDateTime.AddDays(difference * 7);				
					else if (this.VerticalScrollBar.Value < scrollBarMidPoint)				
						currentDateTime = currentDateTime.Subtract(TimeSpan.FromDays(difference * 7));
				
					scrollTip.ToolTipText = currentDateTime.ToString("d");

					// Show the scroll tip 100 pixels to the left of the cursor.
					//
					Point newLocation = Cursor.Position;

					// The tip is shifted 100 pixels left only when the cursor is far enough right,
					// so that its X never goes negative.
					if (newLocation.X > 100)
						newLocation.X = newLocation.X - 100;

					scrollTip.BackColor = SystemColors.Info;					
					// Dates outside MinDate..MaxDate are shown in gray text, because releasing the
					// thumb there will clamp to the range.
					if (currentDateTime < this.CalendarInfo.MinDate || currentDateTime > this.CalendarInfo.MaxDate)
						scrollTip.ForeColor = SystemColors.GrayText;						
					else
						scrollTip.ForeColor = SystemColors.InfoText;
								
					// The tip is shown only on the first track event of a drag. Later events just
					// update its text and colors, and EndScroll hides it.
					if (!this.isDraggingScrollThumb)
						scrollTip.Show( newLocation ); 
				

					isDraggingScrollThumb = true;
										
					break;
				}
				case ScrollEventType.EndScroll:
				{
					if (isDraggingScrollThumb)
					{
						scrollTip.Hide();
						isDraggingScrollThumb = false;
					}
					break;
				}

			}

			if(args.Type == ScrollEventType.First || args.Type == ScrollEventType.Last)
			{
				DateTime firstVisibleDate;
				DateTime requestedDate;
				firstVisibleDate = this.GetFirstVisibleDayAsDateTime();
				requestedDate = default(DateTime);

				TimeSpan ts = default(TimeSpan);

				if(args.Type == ScrollEventType.First)
				{
					// First and Last clamp the target to the thumb date limits and to the calendar
					// range, then line it up on a week start before the span is counted.
					requestedDate = this.GetEarliestThumbDate();
					if(requestedDate < this.CalendarInfo.MinDate)
						requestedDate = this.CalendarInfo.MinDate;

					requestedDate = this.GetFirstVisibleDateInWeekFromDate(requestedDate);
					ts = firstVisibleDate.Subtract(requestedDate);
				}

				if(args.Type == ScrollEventType.Last)
				{
					requestedDate = this.GetLatestThumbDate();
					if(requestedDate > this.CalendarInfo.MaxDate)
						requestedDate = this.CalendarInfo.MaxDate;

					requestedDate = this.GetFirstVisibleDateInWeekFromDate(requestedDate);
					ts = requestedDate.Subtract(firstVisibleDate);
				}

				// The span counts the days between the current first visible day and the target
				// week's first visible day, so dividing by seven gives whole weeks; one week is
				// taken off the count before scrolling. For example, a 35-day span gives 35 / 7 -
				// 1 = 4 weeks.
				weekDelta = ts.Days / 7 - 1;

				// Events are not fired here because BeforeScroll was already raised above and
				// AfterScroll follows at the end of this method.
				this.ScrollControl(weekDelta, backward, args.Type, false);
			}
			else
			{
				switch(args.Type)
				{				
					case ScrollEventType.SmallDecrement:
					case ScrollEventType.SmallIncrement:
					case ScrollEventType.LargeDecrement:
					case ScrollEventType.LargeIncrement:
				
						this.ScrollControl(weekDelta, backward, args.Type, false);

						break;
				}
			}

			// Fire after scroll if event wasn't canceled
			//
			if (this.scrollActionCanceled == false && args.Type != ScrollEventType.EndScroll)
			{
				Infragistics.Win.UltraWinSchedule.AfterScrollEventArgs e = new AfterScrollEventArgs(this, args.Type);
				OnAfterScroll(e);
			}
			else
			{
				this.scrollActionCanceled = false;
				args.NewValue = this.VerticalScrollBar.Value;
			}
		}
		#endregion //OnInternalScroll

		#region GetEffectiveFirstVisibleDayOfWeek

		internal DayOfWeek GetEffectiveFirstVisibleDayOfWeek()
		{
			DayOfWeek firstVisibleDayOfWeek = this.GetFirstVisibleDay();
			if (firstVisibleDayOfWeek == null)
				return null;

			// The effective first visible day of the week is the day after Sunday
			// when Sunday is the first visible day
			if (firstVisibleDayOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday)
				firstVisibleDayOfWeek = this.GetNextVisibleDay(DayOfWeekEnum.Sunday);
				
			return firstVisibleDayOfWeek;
		}

		#endregion // GetEffectiveFirstVisibleDayOfWeek

		#region GetFirstVisibleDayAsDateTime

		/// <summary>
		/// Returns the first visible day of the visibleweek.
		/// </summary>
		/// <returns></returns>
		internal override System.DateTime GetFirstVisibleDayAsDateTime()
		{
			DateTime ft = VisibleWeek.FirstDate;

			DayOfWeek firstVisibleDayOfWeek = this.GetEffectiveFirstVisibleDayOfWeek();

			// if there's no visible day, return the active day
			if ( firstVisibleDayOfWeek == null )
				return this.CalendarInfo.ActiveDay.Date;

			// If the week's first date is not the effective first visible weekday, the date moves
			// forward to the next visible day. A null first day falls back to the active day,
			// because there is then no column to line up with.
			if ((int)ft.DayOfWeek != (int)firstVisibleDayOfWeek.DayOfTheWeek)
			{
				ft = GetNextVisibleDay(ft);
			}
			
			return ft;
		}
		#endregion //GetFirstVisibleDayAsDateTime

		#region FindDayUIElement

		internal DayUIElement FindDayUIElement(DateTime date)
		{
			WeekAreaUIElement weekArea = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
			if (weekArea == null)
				return null;
			// Child elements are checked first so that the lookup sees the days of the current
			// week even when a recent change has dirtied them. Only the date part is compared.
			weekArea.VerifyChildElements();
			foreach (UIElement ue in weekArea.ChildElements)
			{
				if (ue is DayUIElement)
				{
					DayUIElement d = (DayUIElement)ue;
					if (date.Year == d.Date.Year && date.Month == d.Date.Month && date.Day == d.Date.Day)
						return d;
				}
			}
			return null;
		}

		#endregion //FindDayUIElement

		#region GetDayUIElementFromPoint

		internal DayUIElement GetDayUIElementFromPoint(int x, int y)
		{
			Point p = new Point(x,y);

			// Find the week area that the point falls in and then within that
			// find the day itself
			//
			WeekAreaUIElement weekArea = this.GetCalendarContainerElement(x, y).GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
			if (weekArea == null)
				return null;

			foreach (UIElement ue in weekArea.ChildElements)
			{
				if (ue is DayUIElement)
				{
					DayUIElement d = (DayUIElement)ue;
					if (d.Rect.Contains(p))
						return d;
				}
			}
			return null;
		}
		#endregion //GetDayUIElementFromPoint

		#region GetSelectableItem
		internal ISelectableItem GetSelectableItem(UltraWeekViewAction action, bool controlKeyDown, bool ShiftKeyDown )
		{
			Day day = null;
			DateTime firstDateTime = this.CalendarInfo.ActiveDay.Date;
			WeekAreaUIElement weekArea = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
			TimeSpan ts;
			bool first = false;
			DayUIElement firstDayUIElement;
			System.DayOfWeek firstVisibleDay, lastVisibleDay;
			switch ( action )
			{
				case UltraWeekViewAction.NextDay:
				{
					firstDateTime = this.GetNextVisibleDay(firstDateTime);
					day = this.CalendarInfo.GetDay(firstDateTime, true);
					if (day != null)
						return day;
					break;
				}
				case UltraWeekViewAction.PreviousDay:
				{
					firstDateTime = this.GetPreviousVisibleDay(firstDateTime);
					day = this.CalendarInfo.GetDay(firstDateTime, true);
					if (day != null)
						return day;
					break;
				}
				case UltraWeekViewAction.DayToTheLeft:
				{
					first = false;
					firstDayUIElement = this.FindDayUIElement( firstDateTime );
					if (firstDayUIElement == null)
					{
						break;
					}
					// From the first column the move goes to the week before: back seven days,
					// then forward by the number of rows, skipping the compressed day once more if
					// it was crossed.
					if (firstDayUIElement.Column == 0)
					{
						ts = new TimeSpan(7, 0, 0, 0, 0);
						firstDateTime = firstDateTime.Subtract(ts);
						// The compressed day is the weekday sharing a cell with its neighbour,
						// which is usually the weekend. Crossing it costs one extra visible day,
						// so a column jump of the row count lands on the matching cell in the next
						// column.
						if ((short)firstDateTime.DayOfWeek == weekArea.GetCompressedDayOfWeek())
							first = true;
						for (int i = 0; i < weekArea.GetNumberOfRows(); i++)
						{
							firstDateTime = this.GetNextVisibleDay(firstDateTime);
							if ((short)firstDateTime.DayOfWeek == weekArea.GetCompressedDayOfWeek())
								first = true;
						}
						if (first)		
							firstDateTime = this.GetNextVisibleDay(firstDateTime);
					}
					else
					{
						if ((short)firstDateTime.DayOfWeek == weekArea.GetCompressedDayOfWeek())
							first = true;
						for (int i = 0; i < weekArea.GetNumberOfRows(); i++)
						{
							firstDateTime = GetPreviousVisibleDay(firstDateTime);
							if ((short)firstDateTime.DayOfWeek == weekArea.GetCompressedDayOfWeek())
								first = true;
						}
						if (first)		
							firstDateTime = this.GetPreviousVisibleDay(firstDateTime);
					}
					day = this.CalendarInfo.GetDay(firstDateTime, true);
					if (day != null)
						return day;
					break;
				}
				case UltraWeekViewAction.DayToTheRight:
				{
					first = false;
					firstDayUIElement = this.FindDayUIElement( firstDateTime );
					if (firstDayUIElement == null)
					{
						break;
					}
					// From the last column the move goes into the next week: forward seven days,
					// then back by the number of rows, with the same extra step past the
					// compressed day.
					if ( firstDayUIElement.Column == weekArea.GetNumberOfColumns()-1 )
					{
						firstDateTime = firstDateTime.AddDays(7);
						if ((short)firstDateTime.DayOfWeek == weekArea.GetCompressedDayOfWeek())
							first = true;
						for (int i = 0; i < weekArea.GetNumberOfRows(); i++)
						{
							firstDateTime = GetPreviousVisibleDay(firstDateTime);
							if ((short)firstDateTime.DayOfWeek == weekArea.GetCompressedDayOfWeek())
								first = true;
						}
						if (first)		
							firstDateTime = GetPreviousVisibleDay(firstDateTime);
					}
					else
					{
						if ((short)firstDateTime.DayOfWeek == weekArea.GetCompressedDayOfWeek())
							first = true;
						for (int i = 0; i < weekArea.GetNumberOfRows(); i++)
						{
							firstDateTime = this.GetNextVisibleDay(firstDateTime);
							if ((short)firstDateTime.DayOfWeek == weekArea.GetCompressedDayOfWeek())
								first = true;
						}
						if (first)		
							firstDateTime = this.GetNextVisibleDay(firstDateTime);
					}
					day = this.CalendarInfo.GetDay(firstDateTime, true);
					if (day != null)
						return day;
					break;
				}
				case UltraWeekViewAction.FirstDayInWeek:
				{
					firstVisibleDay = this.GetFirstVisibleDayAsDateTime().DayOfWeek;

					ts = new TimeSpan(1, 0, 0, 0, 0);
					// Walks back at most seven days to the first visible weekday. If the active
					// day is already that weekday, the walk reaches the same weekday a week
					// earlier.
					for (int i = 0; i < 7; i++)
					{
						firstDateTime = firstDateTime.Subtract(ts);
						if (firstDateTime.DayOfWeek == firstVisibleDay)
						{
							break;
						}
					}
					day = this.CalendarInfo.GetDay(firstDateTime, true);
					if (day != null)
						return day;
					break;
				}
				case UltraWeekViewAction.LastDayInWeek:
				{
					lastVisibleDay = this.GetLastVisibleDayAsDateTime().DayOfWeek;					
					// Walks forward at most seven days to the last visible weekday. As with
					// FirstDayInWeek, starting on that weekday gives the one a week later.
					for (int i = 0; i < 7; i++)
					{
						firstDateTime = firstDateTime.AddDays( 1 );
						if ( firstDateTime.DayOfWeek == lastVisibleDay )
						{
							break;
						}
					}
					day = this.CalendarInfo.GetDay(firstDateTime, true);

					if (day != null)
						return day;
					break;
				}
				case UltraWeekViewAction.ToggleDaySelection:
				{
					return this.CalendarInfo.ActiveDay;					
				}

			}
			return null;
		}
		#endregion //GetSelectableItem


		#region GetNextVisibleActivity
		internal ISelectableItem GetNextVisibleActivity( bool shift )
		{
			DateTime startDate = this.RemoveTime( this.GetFirstVisibleDayAsDateTime() );
			DateTime lastVisibleDate = RemoveTime( this.GetLastVisibleDayAsDateTime() );

			if (this.pivotItem is Day)
			{
				Day day = this.pivotItem as Day;
				DayUIElement dayUIElement = this.FindDayUIElement(day.Date);


				return this.GetNextVisibleActivity(day.Date, shift);
			}
			else
			{
				UIElement selectedElem = null;

				if (this.pivotItem is Appointment)
				{
					// Find the selected appointment
					Appointment app = this.pivotItem as Appointment;

					// Find the element that represents the selected appointment
					selectedElem = this.GetCalendarContainerElement().GetDescendant(typeof(MultiDayAppointmentUIElement), 
						app ); 

					if (selectedElem == null)
					{
						selectedElem =  this.GetCalendarContainerElement().GetDescendant(typeof(SingleDayAppointmentUIElement), 
							app ); 
					}

					if (selectedElem != null)
					{
						

						// The search starts one pixel above or below the selected element, so that
						// the element itself is not found again.
						if (shift)
						{
							// Create a point 1 pixel above the top left of the appointment uielement
							//
							Point point = new Point(selectedElem.Rect.Left, selectedElem.Rect.Top - 1);
							return this.GetPreviousVisibleActivity(app.StartDateTime, point);
						}
						else
						{
							// Create a point 1 pixel below the bottom left of the appointment uielement
							//
							Point point = new Point(selectedElem.Rect.Left, selectedElem.Rect.Bottom + 1);
							return this.GetNextVisibleActivity(app.StartDateTime, point);
						}
					}
				}
				else if (this.pivotItem is Holiday)
				{
					// Find the selected Holiday
					Holiday holiday = this.pivotItem as Holiday;

					// Find the element that represents the selected holiday
					selectedElem = this.GetCalendarContainerElement().GetDescendant(typeof(MultiDayHolidayUIElement), 
						holiday ); 

					if (selectedElem == null)
					{
						selectedElem =  this.GetCalendarContainerElement().GetDescendant(typeof(SingleDayHolidayUIElement), 
							holiday ); 
					}

					if (selectedElem != null)
					{
						

						if (shift)
						{
							// Create a point 1 pixel above the top left of the Holiday uielement
							//
							Point point = new Point(selectedElem.Rect.Left, selectedElem.Rect.Top - 1);
							return this.GetPreviousVisibleActivity(holiday.StartDate, point);
						}
						else
						{
							// Create a point 1 pixel below the bottom left of the Holiday uielement
							//
							Point point = new Point(selectedElem.Rect.Left, selectedElem.Rect.Bottom + 1);
							return this.GetNextVisibleActivity(holiday.StartDate, point);
						}
					}
				}
				else if (this.pivotItem is Note)
				{
					// Find the selected note
					Note note = this.pivotItem as Note;

					// Find the element that represents the selected note
					selectedElem = this.GetCalendarContainerElement().GetDescendant(typeof(NoteUIElement), 
						note ); 
					

					if (selectedElem != null)
					{
						

						if (shift)
						{
							// Create a point 1 pixel above the top left of the note uielement
							//
							Point point = new Point(selectedElem.Rect.Left, selectedElem.Rect.Top - 1);
                            return this.GetPreviousVisibleActivity(note.Date, point);
						}
						else
						{
							// Create a point 1 pixel below the bottom left of the note uielement
							//
							Point point = new Point(selectedElem.Rect.Left, selectedElem.Rect.Bottom + 1);
							return this.GetNextVisibleActivity(note.Date, point);
						}
					}
				}

				return null;

			}
		}

		internal ISelectableItem GetNextVisibleActivity(DateTime startDate, bool shift)
		{
			DayUIElement dayElem = this.FindDayUIElement(startDate);

			if (dayElem == null)
				return null;

			if (shift)
			{
				// Start at the top left of the day uielement
				//
				Point point = new Point(dayElem.Rect.Left, dayElem.Rect.Top);
				return this.GetPreviousVisibleActivity(startDate, point);
			}
			else
			{
				// Start at the top left of the day uielement
				//
				Point point = new Point(dayElem.Rect.Left, dayElem.Rect.Top);
				return this.GetNextVisibleActivity(startDate, point);
			}

		}

		internal ISelectableItem GetNextVisibleActivity(DateTime startDate, Point startPoint)
		{
			DateTime currentDate = RemoveTime( startDate );
			DateTime lastVisibleDate = RemoveTime( this.GetLastVisibleDayAsDateTime() );

			// The scan goes down the middle of each day one pixel at a time, starting at
			// startPoint on the first day and at the top of later days. It returns the first
			// appointment, holiday or note found that is not the pivot item and that starts on
			// that day, so a multi-day bar is reached only from its first day.
			while (currentDate <= lastVisibleDate )
			{
				if (this.CalendarInfo.DoesDateRangeHaveVisibleActivity(currentDate))
				{
					DayUIElement dayUIElement = this.FindDayUIElement(currentDate);

					if (dayUIElement != null)
					{
						int middleX = dayUIElement.Rect.Left + dayUIElement.Rect.Width  / 2;
						int startingY = dayUIElement.Rect.Top;

						// Start at the point, if we are starting with the same date.
						if ( this.RemoveTime( startDate ) == this.RemoveTime( currentDate ) )
							startingY = startPoint.Y;

						for (int i = startingY; i < dayUIElement.Rect.Bottom ; i++)
						{
							// Search for any appointments right below the point
							Appointment apptForPoint = this.GetAppointmentFromPoint( middleX, i );

							// Only use the activity if it starts on this day
							if (apptForPoint != null && apptForPoint != pivotItem &&
								this.RemoveTime(apptForPoint.StartDateTime) == this.RemoveTime(dayUIElement.Date))
								return apptForPoint;

							Holiday holidayForPoint = this.GetHolidayFromPoint(middleX, i );

							if (holidayForPoint != null && holidayForPoint != pivotItem &&
								this.RemoveTime(holidayForPoint.StartDate) == this.RemoveTime(dayUIElement.Date))
								return holidayForPoint;

							Note noteForPoint = this.GetNoteFromPoint(middleX, i );

							if (noteForPoint != null && noteForPoint != pivotItem &&
								this.RemoveTime(noteForPoint.Date) == this.RemoveTime(dayUIElement.Date))
								return noteForPoint;
						}
					}
				}

				currentDate = GetNextVisibleDay(currentDate);

				// The walk stops as soon as the next visible day passes the last day on screen, so
				// only the visible week is searched.
				if (currentDate > lastVisibleDate)
					return null;
			}
			return null;
		}


		internal ISelectableItem GetPreviousVisibleActivity(DateTime startDate, Point startPoint)
		{
			DateTime currentDate = RemoveTime( startDate );
			DateTime startofWeek = RemoveTime( this.GetFirstVisibleDayAsDateTime() );

			while (currentDate >= startofWeek )
			{
				if (this.CalendarInfo.DoesDateRangeHaveVisibleActivity(currentDate))
				{
					DayUIElement dayUIElement = this.FindDayUIElement(currentDate);

					if (dayUIElement != null)
					{
						int middleX = dayUIElement.Rect.Left + dayUIElement.Rect.Width  / 2;
						int startingY = dayUIElement.Rect.Bottom;

						// Start at the point, if we are starting with the same date.
						//
						if ( this.RemoveTime( startDate ) == this.RemoveTime( currentDate ) )
							startingY = startPoint.Y;

						// This mirrors the forward scan, moving upward from startPoint or from the
						// bottom of the day, back to the first visible day of the week.
						for (int i = startingY; i > dayUIElement.Rect.Top ; i--)
						{
							// Search for any appointments/holidays/notes
							Appointment apptForPoint = this.GetAppointmentFromPoint( middleX, i );

							if ( apptForPoint != null && apptForPoint != this.pivotItem &&
								this.RemoveTime(apptForPoint.StartDateTime) == this.RemoveTime(dayUIElement.Date))
								return apptForPoint;

							Holiday holidayForPoint = this.GetHolidayFromPoint( middleX, i );

							if ( holidayForPoint != null && holidayForPoint != this.pivotItem &&
								this.RemoveTime(holidayForPoint.StartDate) == this.RemoveTime(dayUIElement.Date))
								return holidayForPoint;

							Note noteForPoint = this.GetNoteFromPoint( middleX, i );

							if ( noteForPoint != null && noteForPoint != this.pivotItem &&
								this.RemoveTime(noteForPoint.Date) == this.RemoveTime(dayUIElement.Date))
								return noteForPoint;
						}
					}
				}

				currentDate = GetPreviousVisibleDay(currentDate);

				if (currentDate < startofWeek)
					return null;
			}
			return null;
		}

		#endregion //GetNextVisibleActivity
		
		#region ResolveWeekAppearance
		
		protected internal virtual void ResolveWeekAppearance( Week week, ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.CalendarLook.ResolveWeekAppearance
				( 
					this.ScheduleControlRole, 
					week.WeekNumber,
					week.Year.YearNumber,
				ref appData, ref requestedProps );
		}

		#endregion // ResolveWeekAppearance
		
		#region SetThumbPositionFromDate

		private void SetThumbPositionFromDate(DateTime firstVisibleDate)
		{
			TimeSpan ts = firstVisibleDate.Subtract(this.FirstScrollDate);

			int scrollBarMidPoint = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;
			int difference = ts.Days / 7;
			if (ts.Days > 0)
				this.VerticalScrollBar.Value = Math.Min(scrollBarMidPoint + difference, this.VerticalScrollBar.Maximum);
			else if (ts.Days < 0)
				this.VerticalScrollBar.Value = Math.Max(scrollBarMidPoint + difference, this.VerticalScrollBar.Minimum);
		}
		#endregion //SetThumbPositionFromDate

		#region IsWeekInAllowableRange

		bool IsWeekInAllowableRange(Week week)
		{	
			if (week.LastDate < this.CalendarInfo.MinDate)
				return false;
			if (week.FirstDate > this.CalendarInfo.MaxDate)
				return false;
			return true;
		}
		#endregion //IsWeekInAllowableRange

		#region GetAppointmentUIElementFromPoint
		private UIElement GetAppointmentUIElementFromPoint(int x, int y)
		{
			// Get the actual element our point is sitting on 
			Point p = new Point(x,y);
			UIElement ue = this.ControlUIElement.ElementFromPoint(p);

			if (ue == null)
				return null;

			// If its an appointment element then we are done 
			if (ue is SingleDayAppointmentUIElement || ue is MultiDayAppointmentUIElement)
				return ue;
			
			for (UIElement e = ue.Parent; e != null; e = e.Parent)
			{
				if (e is SingleDayAppointmentUIElement || e is MultiDayAppointmentUIElement)
					return e;
			}
			return null;
		}
		#endregion //GetAppointmentUIElementFromPoint

		#region GetHolidayUIElementFromPoint
		private UIElement GetHolidayUIElementFromPoint(int x, int y)
		{
			// Get the actual element our point is sitting on 
			Point p = new Point(x,y);
			UIElement ue = this.ControlUIElement.ElementFromPoint(p);

			if (ue == null)
				return null;

			// If its a holiday element then we are done 
			if (ue is SingleDayHolidayUIElement || ue is MultiDayHolidayUIElement)
				return ue;
			
			for (UIElement e = ue.Parent; e != null; e = e.Parent)
			{
				if (e is SingleDayHolidayUIElement || e is MultiDayHolidayUIElement)
					return e;
			}
			return null;
		}
		#endregion //GetHolidayUIElementFromPoint
		
		#region GetNoteUIElementFromPoint
		private UIElement GetNoteUIElementFromPoint(int x, int y)
		{
			// Get the actual element our point is sitting on 
			Point p = new Point(x,y);
			UIElement ue = this.ControlUIElement.ElementFromPoint(p);

			if (ue == null)
				return null;

			// If its a note element then we are done 
			if (ue is NoteUIElement )
				return ue;
			
			for (UIElement e = ue.Parent; e != null; e = e.Parent)
			{
				if (e is NoteUIElement )
					return e;
			}
			return null;
		}
		#endregion //GetNoteUIElementFromPoint


		#region GetLastVisibleDayAsDateTime
		
		internal override DateTime GetLastVisibleDayAsDateTime()
		{
			// Get the week area and then get its last DayUIElement.
			WeekAreaUIElement ue = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
			if (ue == null)
				return DateTime.Today;

			DayUIElement d = null;

			// The last child that is a DayUIElement is the last day shown. Without a week area the
			// result is today, and with no day elements it falls back to the first visible day.
			for (int i = ue.ChildElements.Count - 1; i >= 0; i--)
			{
				if (ue.ChildElements[i] is DayUIElement)
				{
					d = (DayUIElement) ue.ChildElements[i];
					return d.Date;
				}
			}

			Debug.Fail("No DayUIElements at all (GetLastVisibleDayAsDateTime)");
			return this.GetFirstVisibleDayAsDateTime();
		}
		#endregion //GetLastVisibleDayAsDateTime

		#endregion //Override Helper Methods

		#region Properties

		#region Misc Properties
		#region VisibleWeek

		/// <summary>
		/// Specifies the Week that is currently visible. Setting this property 
		/// will change the current week upon which UltraWeekView will 
		/// act and redraw itself.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Week VisibleWeek
		{
			get
			{
				if (this.week == null)
				{
					// When the active day is Sunday and the week starts on Sunday, use the previous week
					if ( this.CalendarInfo.ActiveDay != null
						&& this.CalendarInfo.ActiveDay.DayOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday
						&& this.CalendarInfo.FirstDayOfWeekResolved == DayOfWeekEnum.Sunday
						)
					{
						DateTime thurs = this.CalendarInfo.ActiveDay.Date;
						thurs = thurs.AddDays(-7);
						this.week = this.CalendarInfo.GetWeek( thurs );
					}
					else
						this.week = this.CalendarInfo.GetWeek(this.CalendarInfo.ActiveDay.Date);
				}

				return this.week;
			}
			set
			{
				// Setting the same week again does nothing and does not redraw. A week entirely
				// outside MinDate..MaxDate throws before any state changes.
				if (this.week != value)
				{
					if (!this.IsWeekInAllowableRange(value))
						throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_107"));

					this.week = value;
					this.DirtyControlChildElements(true);
				}
			}
		}
		#endregion //VisibleWeek

		#region BorderStyleDayHeader

		/// <summary>
		/// Returns or sets the border style to use when drawing day headers.		
		/// </summary>
		[LocalizedDescription("LD_UltraWeekView_P_BorderStyleDayHeader")]
		[LocalizedCategory("LC_Appearance")]
		public UIElementBorderStyle BorderStyleDayHeader
		{
			get
			{
				return this.borderStyleDayHeader;
			}

			set
			{
				if (!Enum.IsDefined(typeof(UIElementBorderStyle), value))
					throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_108"));

				this.borderStyleDayHeader = value;

				// Reset the cached border style.
				// 
				WeekViewBorderStyleCache cache = (WeekViewBorderStyleCache)this.BorderStyleCache;
				// The cache is reset so that the next GetBorderStyleDayHeaderResolved call
				// resolves the new value.
				cache.borderStyleDayHeader = UIElementBorderStyle.Default;
				cache.isBorderStyleDayHeaderSet = DefaultableBoolean.Default;

				this.DirtyControlChildElements( true );
			}
		}

		#endregion //BorderStyleDayHeader

        #region ScrollChangeLarge
        /// <summary>
        /// Returns/Sets the number of weeks which are shown on each large scroll on the scrollbar
        /// </summary>
        [LocalizedDescription("LD_UltraWeekView_P_ScrollChangeLarge")]
        [LocalizedCategory("LC_Behavior")]
        public override int ScrollChangeLarge
        {
			get { return scrollChangeLarge; }
			set 
			{ 
				// A large change of zero or less would make paging do nothing or move backward, so
				// values below 1 throw.
				if (value < 1)
					throw new ArgumentOutOfRangeException(Shared.SR.GetString("LE_ArgumentOutOfRangeException_109"));

				scrollChangeLarge = value;
				// The scroll bar's large change is kept equal to the number of weeks paged per
				// step.
				VerticalScrollBar.LargeChange = scrollChangeLarge;
			}
        }		

        #endregion //ScrollChangeLarge

		#region KeyActionMappings

		/// <summary>
		/// Returns the mappings between the keystrokes and the actions
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public Infragistics.Win.UltraWinSchedule.WeekView.KeyActionMappings KeyActionMappings
		{
			get
			{
				if (this.keyActionMappings == null)
					this.keyActionMappings = new Infragistics.Win.UltraWinSchedule.WeekView.KeyActionMappings();
				return this.keyActionMappings;
			}
		}

		#endregion //KeyActionMappings

		#region FirstVisibleDay
        /// <summary>
        /// Gets the current week's first visible day
        /// </summary>
		[Browsable(false)]
		public override Day FirstVisibleDay 
		{ 
			get 
			{
                DateTime firstDay = this.GetFirstVisibleDayAsDateTime();  
                return this.CalendarInfo.GetDay(firstDay, true);
            } 
		}
		#endregion //FirstVisibleDay

		#endregion //Misc Properties

		#region UI Element Properties
		#region UIElement
		/// <summary>
		/// Returns the UIElement which represents the Week view. Read-only.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		[LocalizedDescription("LD_UltraWeekView_P_UIElement")]
		[LocalizedCategory("LC_Data")]
		public UltraWeekViewUIElement UIElement
		{
			get
			{
				return (UltraWeekViewUIElement)this.ControlUIElement;
			}
		}
		#endregion //UIElement

		#region DisplayRectangle

		/// 
		/// <summary>
		/// Returns the display rectangle for the control. (Excluding any
		/// scrollbars or calendar iner elements).
		/// </summary>
		[LocalizedDescription("LD_UltraWeekView_P_DisplayRectangle")]
		[LocalizedCategory("LC_Data")]
		public override Rectangle DisplayRectangle
		{
			get
			{
				WeekAreaUIElement weekArea;

				// If we are doing appointment grouping, make sure we check the owner area
				// for the elements.
				//
				if (this.IsAppointmentGroupingInEffect)
				{
					OwnerAreaUIElement ownerArea = this.ControlUIElement.GetDescendant(typeof(OwnerAreaUIElement)) as OwnerAreaUIElement;
					if(ownerArea != null)
					{
						Rectangle r = ownerArea.RectInsideBorders;

						if (this.ShouldDisplayHorizontalScrollBar)
						{
							// When the horizontal scroll bar shows, its height is taken off the
							// owner area so that the rectangle covers only the day space.
							ScrollBarLook scrollBarLook = this.HasCalendarLook ? this.CalendarLook.GetScrollBarLookIfAllocated() : null;
							r.Height -= ScrollBarLook.GetHorizontalScrollBarHeightResolved( scrollBarLook, this.ComponentRole );
						}
						return r;
					}
				}

				weekArea = this.ControlUIElement.GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;

				// With no week area laid out yet, the display rectangle is empty.
				if (weekArea == null)
					return new Rectangle(0, 0, 0, 0);
				return weekArea.Rect;
			}
		}
		#endregion //DisplayRectangle

		#endregion //UI Element Properites				

		#endregion //Properties

		#region ShouldSerializeX and ResetX

		#region BorderStyleDayHeader

		/// <summary>
		/// Determines if the border style for day header border should be persisted. 
		/// </summary>
		/// <returns>True if the value is different than the default one necessitating persistence.</returns>		
		protected bool ShouldSerializeBorderStyleDayHeader()
		{
			if (this.borderStyleDayHeader != defaultBorderStyleDayHeader)
				return true;

			return false;
		}

		/// <summary>
		/// Resets the BorderStyleDayHeader property back to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBorderStyleDayHeader()
		{
			this.borderStyleDayHeader = UltraWeekView.defaultBorderStyleDayHeader;
			WeekViewBorderStyleCache cache = (WeekViewBorderStyleCache)this.BorderStyleCache;
			cache.borderStyleDayHeader = UIElementBorderStyle.Default;
			cache.isBorderStyleDayHeaderSet = DefaultableBoolean.Default;
			this.mainElement.DirtyChildElements();
		}
		#endregion //BorderStyleDayHeader

		#region ScrollChangeLarge
		/// <summary>
		/// Determines if the amount to change when scrolling by large amounts should be persisted. 
		/// </summary>
		/// <returns>True if the value is different than the default one necessitating persistence.</returns>
		protected bool ShouldSerializeScrollChangeLarge()
		{
			return this.scrollChangeLarge != defaultScrollChangeLarge;
		}
        #endregion //ScrollChangeLarge
		#endregion //ShouldSerializeX and ResetX		

		#region GetBorderStyleDayHeaderResolved

		internal UIElementBorderStyle GetBorderStyleDayHeaderResolved( out bool isSet )
		{
			WeekViewBorderStyleCache cache = this.BorderStyleCache as WeekViewBorderStyleCache;

			// Default in the cache marks it as unresolved. The first call resolves the style in
			// order: the application style before the control (if the resolution order allows),
			// then the control's own property, then the style after it. Setting
			// BorderStyleDayHeader resets the cache.
			if ( cache.borderStyleDayHeader == UIElementBorderStyle.Default )
			{
				cache.isBorderStyleDayHeaderSet = DefaultableBoolean.False;

				UltraScheduleControlRoleBase role = this.ScheduleControlRole;
				ResolutionOrderInfo order = null != role ? role.GetResolutionOrderInfo( ) : new ResolutionOrderInfo( ResolutionOrder.ControlOnly );
				UIRole dayHeaderRole = null != role ? role.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader ) : null;
				// Without a role the style gives Default, which leaves the decision to the
				// control's own property.
				UIElementBorderStyle styleBorderStyle = null != dayHeaderRole ? dayHeaderRole.BorderStyle : UIElementBorderStyle.Default;
				UIElementBorderStyle controlBorderStyle = this.BorderStyleDayHeader;
				UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;

				if ( order.UseStyleBefore )
					borderStyle = styleBorderStyle;

				if ( borderStyle == UIElementBorderStyle.Default && order.UseControlInfo )
					borderStyle = controlBorderStyle;

				if ( borderStyle == UIElementBorderStyle.Default && order.UseStyleAfter )
					borderStyle = styleBorderStyle;

				if ( borderStyle == UIElementBorderStyle.Default )
				{
					UltraCalendarLook look = this.CalendarLook;
					ViewStyle viewStyle = this.ViewStyleResolved;

					// Nothing set gives None in styled view styles and RaisedSoft in Standard.
					// isSet reports whether the style or the property supplied the value.
					if ( viewStyle != ViewStyle.Standard )
						borderStyle = UIElementBorderStyle.None;
				}
				else
					cache.isBorderStyleDayHeaderSet = DefaultableBoolean.True;

				cache.borderStyleDayHeader = borderStyle != UIElementBorderStyle.Default ? borderStyle : UIElementBorderStyle.RaisedSoft;
			}

			isSet = cache.isBorderStyleDayHeaderSet == DefaultableBoolean.True;
			return cache.borderStyleDayHeader;
		}

		#endregion // GetBorderStyleDayHeaderResolved

		#region Events

        #region AfterPerformAction
        /// <summary>
        /// Occurs after UltraWeekView performs an action.
        /// </summary>
        [LocalizedDescription("LD_UltraWeekView_E_AfterPerformAction")]
        public event AfterWeekViewPerformActionEventHandler AfterPerformAction
        {    
			add	{ this.Events.AddHandler(EVENT_AFTERPERFORMACTION, value); }
			remove { this.Events.RemoveHandler(EVENT_AFTERPERFORMACTION, value); }
		}
        #endregion //AfterPerformAction

        #region BeforePerformAction
        /// <summary>
        /// Occurs before UltraWeekView performs an action.
        /// </summary>
        [LocalizedDescription("LD_UltraWeekView_E_BeforePerformAction")]
        public event BeforeWeekViewPerformActionEventHandler BeforePerformAction
        {    
			add	{ this.Events.AddHandler(EVENT_BEFOREPERFORMACTION, value); }
			remove { this.Events.RemoveHandler(EVENT_BEFOREPERFORMACTION, value); }
		}
        #endregion //BeforePerformAction

		#region ONEvents
		/// <summary>
		/// Called after UltraWeekView performs an action. The event argument gives access to the 
		/// UltraWeekViewAction that was performed.
		/// </summary>
		/// <param name="e">An AfterWeekViewPerformActionEventArgs object</param>
        protected virtual void OnAfterPerformAction(AfterWeekViewPerformActionEventArgs e)
        {
			if (null == e)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"));

			AfterWeekViewPerformActionEventHandler eventDelegate = (AfterWeekViewPerformActionEventHandler)this.Events[ EVENT_AFTERPERFORMACTION ];
            
			if ( null == eventDelegate )
				return;            

			// The event is skipped when the event manager has it disabled. The in-progress count
			// is kept balanced by the finally block even if a handler throws.
			if (this.EventManager.CanFireEvent(UltraMonthViewSingleEventIds.AfterPerformAction) == false)
				return;

			this.EventManager.IncrementInProgress(UltraMonthViewSingleEventIds.AfterPerformAction);
			try
			{
				eventDelegate(this, e);
			}
            finally
            {
                this.EventManager.DecrementInProgress(UltraMonthViewSingleEventIds.AfterPerformAction);
            }
        }

        /// <summary>
        /// Called before UltraWeekView performs an action. The event argument gives access to the 
        /// UltraWeekViewAction that is about to be performed. You can cancel the action by setting 
        /// the Cancel property on the event argument.
        /// </summary>
		/// <param name="e">A BeforeWeekViewPerformActionEventArgs object</param>
        protected virtual void OnBeforePerformAction(BeforeWeekViewPerformActionEventArgs e)
        {
			if (null == e)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"));

            BeforeWeekViewPerformActionEventHandler eventDelegate = (BeforeWeekViewPerformActionEventHandler)this.Events[ EVENT_BEFOREPERFORMACTION ];
            
			if ( null == eventDelegate )
				return;            

			if (this.EventManager.CanFireEvent(UltraMonthViewSingleEventIds.BeforePerformAction) == false)
				return;

			this.EventManager.IncrementInProgress(UltraMonthViewSingleEventIds.BeforePerformAction);
			try
			{
				eventDelegate(this, e);
			}
            finally
            {
                this.EventManager.DecrementInProgress(UltraMonthViewSingleEventIds.BeforePerformAction);
            }
        }
		#endregion //ONEvents

		#endregion //Events

		#region Resolution Methods

		#region ResolveDayAppearance

		protected internal override void ResolveDayAppearance(DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner)
		{
            UltraCalendarLook look = this.CalendarLook;
			UltraCalendarInfo ci = this.CalendarInfo;
			ViewStyle vs = this.ViewStyleResolved;
			UltraScheduleControlRoleBase role = this.ScheduleControlRole;

			AppearanceData apData = new AppearanceData();
			bool isOffice2007 = vs == ViewStyle.Office2007;
			// The comparison is with today including time, so only a date at midnight counts as
			// today. Selection affects the day appearance only in Office2007.
			bool todaysDay = date == DateTime.Today;
			bool selected = isOffice2007 ? this.IsDateSelected( date ) : false;

			apData.BorderColor			 = SystemColors.ControlText;
			apData.BorderAlpha			 = Alpha.Opaque;
			apData.TextHAlign			 = HAlign.Center;
			apData.TextVAlign			 = VAlign.Bottom;
			apData.ImageHAlign			 = HAlign.Left;
			apData.ImageVAlign			 = VAlign.Bottom;

			// The look is resolved before the week appearance and the local defaults are merged
			// last, so that defaults fill only what neither of them set.
			look.ResolveDayAppearance(role, date, ref appData, ref requestedProps,
				selected, this.IsDayActive( date ), false, false, ci, false, owner
				);

			Week week = ci.GetWeek(date);

			look.ResolveWeekAppearance( role, week.WeekNumber, week.Year.YearNumber, ref appData, ref requestedProps, false );
			

			AppearanceData.Merge(ref appData, ref apData, ref requestedProps);

			// If still unresolved, then set it to whatever is define in vs styles
			AppearancePropFlags flag = AppearancePropFlags.BackColor;
			// Each default below is applied only when the property was requested and is still
			// unset, and then its flag is cleared, so that later resolvers do not override it.
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet( flag ))
			{
				switch(vs)
				{
					case ViewStyle.Standard:
						appData.BackColor = SystemColors.Window;
						break;
					case ViewStyle.Office2003:
                        appData.BackColor = Outlook2003Colors.WorkingHourTimeSlotBackColor;
						break;
					case ViewStyle.VisualStudio2005:
                        appData.BackColor = VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight;
						break;
				}

				requestedProps = requestedProps & (~flag);
			}

			flag = AppearancePropFlags.ForeColor;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet( flag ))
			{					
				appData.ForeColor = SystemColors.ControlText;					

				requestedProps = requestedProps & (~flag);
			}

			flag = AppearancePropFlags.BorderColor;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet( flag ))
			{
				appData.BorderColor = SystemColors.WindowText;

				requestedProps = requestedProps & (~flag);
			}

			flag = AppearancePropFlags.BorderAlpha;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet( flag ))
			{
				appData.BorderAlpha = Alpha.Opaque;

				requestedProps = requestedProps & (~flag);
			}

			flag = AppearancePropFlags.TextHAlign;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet( flag ))
			{
				appData.TextHAlign = HAlign.Center;

				requestedProps = requestedProps & (~flag);
			}

			flag = AppearancePropFlags.TextVAlign;
			if ((requestedProps & flag) == flag && !appData.HasPropertyBeenSet( flag ))
			{
				appData.TextVAlign = VAlign.Bottom;

				requestedProps = requestedProps & (~flag);
			}					

			this.ResolveRemainingFontSettings( ref appData, ref requestedProps );

			// As there are not enough AppearancePropFlags for all the exposed appearance object properties,
			// we decided to clear all unused bits in the AppearancePropFlags.
			requestedProps = requestedProps & unchecked((AppearancePropFlags)(~0x3E7FDE08L));			
		}

		#endregion //ResolveDayAppearance

		#region ResolveDayHeaderAppearance

		protected internal override void ResolveDayHeaderAppearance(DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner, bool isHotTracking)
		{
			AppearanceData apData = new AppearanceData();

			apData.BorderColor		 = SystemColors.ControlText;
			apData.BorderAlpha		 = Alpha.Opaque;
			apData.TextHAlign		 = HAlign.Center;
			apData.TextVAlign		 = VAlign.Bottom;
			apData.ImageHAlign		 = HAlign.Left;
			apData.ImageVAlign		 = VAlign.Bottom;
			apData.BackColor		 = Color.Transparent;				
			apData.ForeColor		 = SystemColors.ControlText;

			UltraScheduleControlRoleBase role			 = this.ScheduleControlRole;
			UltraCalendarInfo ci			 = this.CalendarInfo;
			UltraCalendarLook look			 = this.CalendarLook;
			ViewStyle vs			 = this.ViewStyleResolved;

			bool isOffice2003 = vs == ViewStyle.Office2003; 
			bool isVisualStudio2005 = vs == ViewStyle.VisualStudio2005;
			bool isOffice2007 = vs == ViewStyle.Office2007;

			// Office2003 and VisualStudio2005 headers get view style colors, with a vertical
			// gradient for today when themes are active.
			if (isOffice2003 || isVisualStudio2005)
			{
				apData.BackColor = isOffice2003 ? SystemColors.Control : VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight;
                
				if (date.Date == DateTime.Today)
				{
					if (this.ThemesActive)
					{
						if (isOffice2003)
						{
							apData.BackColor2 = Outlook2003Colors.GetTodayHeaderBackColor2(apData.BackColor);
							apData.BorderColor = this.TodayBorderColor;
						}
						else
						{
                            apData.BackColor2 = VisualStudio2005ColorTable.Colors.HighlightNotPressedGradientLight;
							apData.BorderColor = VisualStudio2005ColorTable.Colors.ToolBorder;
						}

                        apData.BackGradientStyle = GradientStyle.Vertical;
					}
					else
					{
						apData.BackGradientStyle =  GradientStyle.None;

						// Without themes, today's border follows the selected day back color when
						// the appearance sets one, and uses the highlight color otherwise.
						if ( this.CalendarLook.HasSelectedDayAppearance && this.CalendarLook.SelectedDayAppearance.HasPropertyBeenSet(AppearancePropFlags.BackColor) )
							apData.BorderColor = this.CalendarLook.SelectedDayAppearance.BorderColor;
						else
							apData.BorderColor = SystemColors.Highlight;
					}
				}
				else
				{
					apData.BorderColor = isOffice2003 ? SystemColors.ControlDark : VisualStudio2005ColorTable.Colors.ToolbarGradientDark;


					if (isVisualStudio2005)
					{
                        apData.BackColor2 = VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientDark;

						apData.BackGradientStyle = GradientStyle.Vertical;
					}
				}
			}

			// Show the header border in the color resolved above if today. We are doing that
			// only if the border color has been requested. 
			//
			AppearancePropFlags flag = AppearancePropFlags.BorderColor;
			// Today's header border takes the color resolved above before the look runs, and its
			// flag is cleared so that the look cannot replace it.
			if ( date.Date == DateTime.Today && apData.HasPropertyBeenSet(flag) 
				&& 0 != ( (long)requestedProps & (long)flag )
				)
			{
				appData.BorderColor = apData.BorderColor;
				requestedProps = requestedProps & (~flag); 
			}

			look.ResolveDayHeaderAppearance(
                role, date, ref appData, ref requestedProps, false, IsDayActive( date ), false, isHotTracking, ci, ref apData
				);

			Week week = ci.GetWeek(date);
			look.ResolveWeekAppearance( role, week.WeekNumber, week.Year.YearNumber, ref appData, ref requestedProps, false );

			AppearanceData.Merge(ref appData, ref apData, ref requestedProps);
			this.ResolveRemainingFontSettings( ref appData, ref requestedProps );
		}

		#endregion //ResolveDayHeaderAppearance

		#region ResolveSelectedDayHeaderAppearance

		protected internal override void ResolveSelectedDayHeaderAppearance(DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			UltraScheduleControlRoleBase role = this.ScheduleControlRole;
			UltraCalendarLook look = this.CalendarLook;
			ViewStyle vs = this.ViewStyleResolved;
			bool isStandard = ( vs == ViewStyle.Standard );
			bool isOffice2003 = ( vs == ViewStyle.Office2003 );
			bool isVisualStudio2005 = ( vs == ViewStyle.VisualStudio2005 );
			bool showSelection =  ! this.HideSelection;

			AppearanceData apData = new AppearanceData();

			if ( ! showSelection )
				apData.BackColor =  Color.Transparent;
			else
			{
				if ( isVisualStudio2005 )
				{
					apData.BackColor = this.DefaultSelectedDateBackColor;
				}
				else
				{
					apData.BackColor = SystemColors.Highlight;
				}
			}

			if ( isVisualStudio2005 )
				apData.ForeColor = SystemColors.ControlText;
			else
				apData.ForeColor = SystemColors.HighlightText;

			if ( isStandard )
				apData.BorderColor			 = SystemColors.WindowText;

			apData.BorderAlpha			 = Alpha.Opaque;
			apData.TextHAlign			 = HAlign.Center;
			apData.TextVAlign			 = VAlign.Bottom;
			apData.ImageHAlign			 = HAlign.Left;
			apData.ImageVAlign			 = VAlign.Bottom;

			look.ResolveDayHeaderAppearance(
                    role, date, ref appData, ref requestedProps, showSelection, IsDayActive( date ), false, CalendarInfo, ref apData
				);
		}

		#endregion //ResolveSelectedDayHeaderAppearance

		#endregion Resolution Methods		

		#region Methods

		#region GetDayFromPoint
		/// <summary>
		/// Gets the day of the specified point.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public Day GetDayFromPoint(Point point)
		{
			return this.GetDayFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// Gets the day of the given X,Y coordinates.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public override Day GetDayFromPoint(int x, int y)
		{
			DayUIElement dayElement = this.GetDayUIElementFromPoint(x, y);
			if (dayElement != null)
				return dayElement.Day;
			else
				return null;
		}
		#endregion //GetDayFromPoint

		#region Dateelementfrompoint

		internal override UIElement DateElementFromPoint( Point point )
		{
			return this.GetDayUIElementFromPoint( point.X, point.Y );
		}

		#endregion Dateelementfrompoint
		
		#region GetAppointmentFromPoint
		/// <summary>
		/// Gets the appointment of the specified point.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public Appointment GetAppointmentFromPoint(Point point)
		{
			return this.GetAppointmentFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// returns the appointment at the specified point in the control.
		/// </summary>
		/// <param name="x">X Coordinate</param>
		/// <param name="y">Y Coordinate</param>
		/// <returns>Returns the appointment at the specified cooridinates, or null if one does not exist.</returns>
		public override Appointment GetAppointmentFromPoint(int x, int y)
		{
			UIElement ue = this.GetAppointmentUIElementFromPoint(x, y);
			if (ue != null)
			{
				if (ue is SingleDayAppointmentUIElement)
				{
					SingleDayAppointmentUIElement sdaui = (SingleDayAppointmentUIElement)ue;
					return sdaui.Appointment;
				}
				else if (ue is MultiDayAppointmentUIElement)
				{
					MultiDayAppointmentUIElement mdaui = (MultiDayAppointmentUIElement)ue;
					return mdaui.Appointment;
				}
			}
			return null;
		}
		#endregion //GetAppointmentFromPoint
        
		#region GetHolidayFromPoint
		/// <summary>
		/// Gets the holiday of the specified point.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public Holiday GetHolidayFromPoint(Point point)
		{
			return this.GetHolidayFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// returns the holiday at the specified point in the control.
		/// </summary>
		/// <param name="x">X Coordinate</param>
		/// <param name="y">Y Coordinate</param>
		/// <returns>Returns the holiday at the specified cooridinates, or null if one does not exist.</returns>
		public override Holiday GetHolidayFromPoint(int x, int y)
		{
			UIElement ue = this.GetHolidayUIElementFromPoint(x, y);
			if (ue != null)
			{
				if (ue is SingleDayHolidayUIElement)
				{
					SingleDayHolidayUIElement sdaui = (SingleDayHolidayUIElement)ue;
					return sdaui.Holiday;
				}
				else if (ue is MultiDayHolidayUIElement)
				{
					MultiDayHolidayUIElement mdaui = (MultiDayHolidayUIElement)ue;
					return mdaui.Holiday;
				}
			}
			return null;
		}
		#endregion //GetHolidayFromPoint

		#region GetNoteFromPoint
		/// <summary>
		/// Gets the note of the specified point.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public Note GetNoteFromPoint(Point point)
		{
			return this.GetNoteFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// returns the note at the specified point in the control.
		/// </summary>
		/// <param name="x">X Coordinate</param>
		/// <param name="y">Y Coordinate</param>
		/// <returns>Returns the note at the specified cooridinates, or null if one does not exist.</returns>
		public override Note GetNoteFromPoint(int x, int y)
		{
			UIElement ue = this.GetNoteUIElementFromPoint(x, y);
			if (ue != null)
			{
				if (ue is NoteUIElement)
				{
					NoteUIElement mdaui = (NoteUIElement)ue;
					return mdaui.Note;
				}
			}
			return null;
		}
		#endregion //GetNoteFromPoint

		#region ScrollDayIntoView

		/// <summary>
		/// If the week that the specified date is displaying in is outside of the current visible week, this method will scroll to the relative Week and display it.
		/// </summary>
		/// <param name="date">Date that you want to be visible</param>
		public void ScrollDayIntoView(DateTime date)
		{
			DayUIElement dayUIElement = this.FindDayUIElement(date);
			if (dayUIElement != null)
				return;

			DayOfWeek firstVisibleDayOfWeek = this.GetEffectiveFirstVisibleDayOfWeek();
			// Steps back at most seven days to the effective first visible weekday, which gives
			// the first visible day of the target week.
			DateTime requestedFirstOccurance = date;
			TimeSpan ts = new TimeSpan(1,0,0,0,0);
			for (int i=0;i<7;i++)
			{
				// Subtract off one day each iteration until we get to the desired day of week
				//
				if ((int)requestedFirstOccurance.DayOfWeek == (int)firstVisibleDayOfWeek.DayOfTheWeek)
				{
					break;
				}
				requestedFirstOccurance = requestedFirstOccurance.Subtract(ts);
			}

			DateTime currentFirstDayOfWeek = this.GetFirstVisibleDayAsDateTime();
			ts = currentFirstDayOfWeek.Subtract(requestedFirstOccurance);

			// If its not in the current week, lets scroll it right to the week
			//
			int weeksToScroll = (int)Math.Ceiling(ts.Days/7.0);
			// weeksToScroll is the week count rounded up. The direction flag passed to
			// ScrollControl decides which way it applies, and ScrollControl rejects any week
			// outside the range.
			if (requestedFirstOccurance > currentFirstDayOfWeek)
				weeksToScroll = weeksToScroll * -1;
			ScrollControl(weeksToScroll, (requestedFirstOccurance<currentFirstDayOfWeek), ScrollEventType.ThumbPosition,true);

			WeekAreaUIElement weekArea = this.GetCalendarContainerElement().GetDescendant( typeof( WeekAreaUIElement ) ) as WeekAreaUIElement; 

			if (weekArea != null)
				weekArea.DirtyChildElements(true);
		}
		#endregion //ScrollDayIntoView

		#region GetDayOfWeekFromPoint

		/// <summary>
		/// Returns the Day of Week for the specified point on the WeekView.  Can be overridden to implement custom functionality.  Returns null if the point is not on a day.
		/// </summary>
		/// <param name="point">The Point</param>
		/// <returns>Returns the DayOfWeek corresponding to a specified point on the WeekView, or null if the point is not on a day.</returns>
		public DayOfWeek GetDayOfWeekFromPoint( Point point )
		{
			return this.GetDayOfWeekFromPoint(point.X, point.Y);
		}


		/// <summary>
		/// Returns the Day of Week associated with an X,Y coordinate. Returns null if the point is not on a day.
		/// </summary>
		/// <param name="x">X Coordinate</param>
		/// <param name="y">Y Coordinate</param>
		/// <returns>Returns the DayOfWeek corresponding to a specified point on the WeekView, or null if the point is not on a day.</returns>
		public override DayOfWeek GetDayOfWeekFromPoint( int x, int y )
		{
			DayUIElement due = this.GetDayUIElementFromPoint( x, y );
			if ( due != null )
			{
				// DayOfWeekEnum is cast from System.DayOfWeek, so both enums must share the same
				// numbering.
				DayOfWeekEnum dayEnum = (DayOfWeekEnum)due.Date.DayOfWeek;
				return this.CalendarInfo.DaysOfWeek[ dayEnum ];
			}

			return null;
		}

		#endregion //GetDayOfWeekFromPoint

		#region GetWeekFromPoint
		/// <summary>
		/// Returns the Week for the specified point on the WeekView.  Can be overridden to implement custom functionality.  Returns null if the point is not on a week.
		/// </summary>
		/// <param name="point">The Point</param>
		/// <returns>Returns the Week corresponding to a specified point on the WeekView, or null if the point is not on a week.</returns>
		public Week GetWeekFromPoint(Point point)
		{
			return this.GetWeekFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// Returns the Week for the specified point on the WeekView.  Can be overridden to implement custom functionality.  Returns null if the point is not on a week.
		/// </summary>
		/// <param name="x">X Coordinate</param>
		/// <param name="y">Y Coordinate</param>
		/// <returns>Returns the Week corresponding to a specified point on the WeekView, or null if the point is not on a week.</returns>
		public override Week GetWeekFromPoint(int x, int y)
		{
			Point p = new Point(x,y);
			// Every point inside the control maps to the visible week, because only one week is
			// shown.
			if (!this.ControlUIElement.PointInElement(p))
				return null;

			return this.VisibleWeek;
		}

		#endregion //GetWeekFromPoint		
		
		#region PerformKeyAction

		/// <summary>
		/// Performs the Ultra WeekView key action specified by the action parameter.  Can be overridden to implement custom functionality
		/// </summary>
		/// <param name="actionCode"></param>
		/// <param name="shiftKeyDown"></param>
		/// <param name="ctlKeyDown"></param>
		/// <returns></returns>
		protected internal virtual bool PerformKeyAction(Enum actionCode, bool shiftKeyDown, bool ctlKeyDown)
		{
			// PerformAction checks the same state again, so a key action is tested twice against
			// the mappings.
			if (this.KeyActionMappings.IsActionAllowed((UltraWeekViewAction)actionCode, (long)this.CurrentState))
				return this.PerformAction((UltraWeekViewAction)actionCode, shiftKeyDown, ctlKeyDown);

			return false;
		}

		/// <summary>
		/// Performs the Ultra WeekView key action specified by the action parameter.  Can be overridden to implement custom functionality
		/// </summary>
		/// <param name="actionCode"></param>
		/// <param name="shift"></param>
		/// <param name="control"></param>
		/// <returns></returns>
		public virtual bool PerformAction(UltraWeekViewAction actionCode, bool shift, bool control)
		{
			// Actions are checked against the current state before BeforePerformAction fires.
			// AfterPerformAction fires even when the helper returns false.
			if (!this.KeyActionMappings.IsActionAllowed((Enum)actionCode, (long)this.CurrentState) )
				return false;
			BeforeWeekViewPerformActionEventArgs e = new BeforeWeekViewPerformActionEventArgs( actionCode );
			this.OnBeforePerformAction( e );

			// If this action was canceled then return.
			//
			if ( e.Cancel )
				return false;
			
			bool actionResult = PerformKeyActionHelper( actionCode, shift, control );

			AfterWeekViewPerformActionEventArgs ae = new AfterWeekViewPerformActionEventArgs( actionCode );
			this.OnAfterPerformAction( ae );

			return actionResult;

		}
		#endregion //PerformKeyAction

		#region PerformKeyActionHelper
		private bool PerformKeyActionHelper(UltraWeekViewAction actionCode, bool shift, bool control)
		{
			ISelectableItem selectableItem = null;

			switch (actionCode)
			{
				case UltraWeekViewAction.ScrollDownByLargeChange:

					this.ScrollControl( this.ScrollChangeLarge, false, ScrollEventType.LargeIncrement, true );
					return true;

				case UltraWeekViewAction.ScrollUpByLargeChange:

					this.ScrollControl( this.ScrollChangeLarge, true, ScrollEventType.LargeDecrement, true );
					return true;

				case UltraWeekViewAction.NextActivityByTab:
				case UltraWeekViewAction.PreviousActivityByTab:
				{
					if (actionCode == UltraWeekViewAction.NextActivityByTab)
						selectableItem = this.GetNextVisibleActivity( false );
					else
						selectableItem = this.GetNextVisibleActivity( true );

					// The previously pivoted activity is unselected before moving, so that tabbing
					// leaves only one activity selected.
					if (this.pivotItem is Appointment || this.pivotItem is Note || this.pivotItem is Holiday)
					{
						if (this.pivotItem.IsSelected)
							this.GetSelectionManager().UnselectItem(this.pivotItem, false);
					}

					// When nothing is found after the pivot, the search wraps around: Tab starts
					// again from the first visible day, and Shift+Tab from the last.
					if (selectableItem == null )
					{
						switch ( actionCode )
						{
							case UltraWeekViewAction.NextActivityByTab:
								selectableItem = GetNextVisibleActivity(this.GetFirstVisibleDayAsDateTime(), false);
								break;
							case UltraWeekViewAction.PreviousActivityByTab:
								selectableItem = this.GetNextVisibleActivity(this.GetLastVisibleDayAsDateTime(), true);
								break;
							default:
								break;
						}
						
					}

					if (selectableItem != null)
					{
						this.GetSelectionManager().SelectItem(selectableItem, true);
						this.GetSelectionManager().SetPivotItem(selectableItem, false);

						// Locked notes and appointments are selected but not edited. A holiday is
						// never edited, so any open editor is closed instead and the action fails
						// if it stays open.
						if ( ! (selectableItem is Holiday ) )
						{
							Note note = selectableItem as Note;
							if (note != null && note.LockedResolved)
							{								
								note.Selected = true;
								return true;
							}
							else
							{
								Appointment appointment = selectableItem as Appointment;
								if (appointment != null && appointment.LockedResolved )
								{
									appointment.Selected = true;
									return true;
								}
							}	
							this.EditActivity(selectableItem, false);
						}
						else
						{
							this.EditorInfoProvider.ExitEditMode(false, true);
							if (this.EditorInfoProvider.IsInEditMode)
								return false;
						}
					}
					else
					{
						this.EditorInfoProvider.ExitEditMode(false, true);
						if (this.EditorInfoProvider.IsInEditMode)
							return false;
					}

					return true;
				}
				case UltraWeekViewAction.EnterEditMode:

					if ( this.pivotItem != null && !(this.pivotItem is Holiday) )
						this.EditActivity(this.pivotItem, false);

					return true;

				case UltraWeekViewAction.ExitEditModeAndSaveChanges:

					this.EditorInfoProvider.ExitEditMode(false, true);
					return ! this.EditorInfoProvider.IsInEditMode;

				case UltraWeekViewAction.ExitEditModeAndCancelChanges:

					this.EditorInfoProvider.ExitEditMode(false, false);
					return ! this.EditorInfoProvider.IsInEditMode;

				case UltraWeekViewAction.RemoveSelectedActivities:

					this.RemoveSelectedActivities();
					return true;

				case UltraWeekViewAction.DisplayAppointmentDialog:

					this.DisplayAppointmentDialog();
					return true;

				case UltraWeekViewAction.AddNewAppointment:

					this.AddNewAppointmentForSelectedDays();
					return true;
			}


			// Get the selectable object for the action.
			//
			selectableItem = this.GetSelectableItem(actionCode, shift, control);
			
			if (selectableItem != null)
			{
				ISelectionStrategy selectionStrategy = this.GetSelectionManager().GetSelectionStrategy(selectableItem);
										
				if (selectionStrategy != null)	
				{
					bool startNewSelection = false;

					// Force start selection if its the active day
					//
					if (actionCode == UltraWeekViewAction.ToggleDaySelection)
						startNewSelection = true;

					// A new selection is started only for ToggleDaySelection with Control held.
					// Without Control the strategy extends or replaces the selection.
					if (!control)
						startNewSelection = false;

					bool retValue = selectionStrategy.ProcessKeyBoardItem(selectableItem, shift, control, startNewSelection);

					// A successful keyboard selection repaints at once, so the highlight is in
					// step before the next key is read.
					if (retValue)
						this.Update();

					return retValue;
				}
			}

			return false;
		}
		#endregion //PerformKeyActionHelper

		#region IsKeyMapped

		/// <summary>
		/// Returns whether the specified keystroke is mapped to perform an action
		/// </summary>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected internal override bool IsKeyMapped(Keys keyData)
		{
			return this.KeyActionMappings.IsKeyMapped(keyData, (long)this.CurrentState);
		}

		#endregion //IsKeyMapped

		#endregion Methods				

		#region CreateComponentRole

		/// <summary>
		/// Creates the component role used for application styling.
		/// </summary>
		/// <returns>A new UltraWeekViewRole</returns>
		protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
		{
			return new UltraWeekViewRole( this );
		}

		#endregion // CreateComponentRole

		#region ControlAreaRole

		protected internal override UIRole ControlAreaRole
		{
			get
			{
				UltraWeekViewRole role = this.ComponentRole as UltraWeekViewRole;

				return role.GetRole( WeekViewApplicationStylingRole.WeekViewControlArea );
			}
		}


		#endregion // ControlAreaRole

		#region BorderStyleCache

		internal override MonthViewSingleBaseBorderStyleCache BorderStyleCache
		{
			get
			{
				if ( null == this.borderStyleCache )
					this.borderStyleCache = new WeekViewBorderStyleCache( );

				return this.borderStyleCache;
			}
		}

		#endregion // BorderStyleCache


		#region DayUIElementType

		protected internal override Type DayUIElementType 
		{ 
			get{ return typeof( Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement ); } 
		}

		#endregion // DayUIElementType

		#region CreateAccessibilityInstance (UltraWeekView.WeekViewAccessibleObject)

		/// <summary>
		/// Returns the accessible object for the UltraWeekView. This member is not intended to be used directly from your code.
		/// </summary>
		/// <returns>An instance of the accessibility object for the UltraWeekView</returns>
		protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance()
		{
			return new UltraWeekView.WeekViewAccessibleObject( this );
		}



		#region WeekViewAccessibleObject

		/// <summary>
		/// Provides an AccessibleObject for the UltraWeekView control.
		/// </summary>
		protected internal class WeekViewAccessibleObject : UltraMonthViewSingleBase.MonthViewSingleAccessibleObjectBase
		{
			/// <summary>
			/// Constructor for the UltraWeekView accessible object.
			/// </summary>
			/// <param name="weekView">Instance of the UltraWeekView that this accessible object is representing.</param>
			public WeekViewAccessibleObject( UltraWeekView weekView ) : base( weekView ) { }


			#region HitTestSpecial

			internal override System.Windows.Forms.AccessibleObject HitTestSpecial( int x, int y )
			{
				UltraMonthViewSingleBase weekView = this.Owner as UltraMonthViewSingleBase;

				if ( weekView != null )
				{
					if ( weekView.UIElement != null )
					{
						// Convert the screen point to a control point
						Point pt = weekView.PointToClient( new Point ( x, y ) );

						UIElement point = weekView.UIElement.ElementFromPoint( pt );

						// Is part of a multi-day appointment?
						MultiDayAppointmentUIElement appointment = point.GetAncestor( typeof( MultiDayAppointmentUIElement ) ) as MultiDayAppointmentUIElement;
						if ( appointment != null )
						{
							// get the Day for the point
							Day day = weekView.GetDayFromPoint( pt.X, pt.Y );
							if ( day != null )
							{
								// see if the DayUIElement can be retrieved from the parent.
								DayUIElement dayUIE = appointment.Parent.GetDescendant( typeof( DayUIElement ), day ) as DayUIElement;
								if ( dayUIE != null )
								{
									return appointment.GetPartialMultiDayAppointmentAccessibleObject( dayUIE );
								}
							}
						} // end multi-day appointment points
						else
						{
							// Is part of a multi-day holiday?
							//
                            MultiDayHolidayUIElement holiday = point.GetAncestor(typeof(MultiDayHolidayUIElement)) as MultiDayHolidayUIElement;
                            if (holiday != null)
                            {
                                // get the Day for the point
                                Day day = weekView.GetDayFromPoint(pt.X, pt.Y);
                                if (day != null)
                                {
                                    // see if the DayUIElement can be retrieved from the parent.
                                    DayUIElement dayUIE = holiday.Parent.GetDescendant(typeof(DayUIElement), day) as DayUIElement;
                                    if (dayUIE != null)
                                    {
                                        return holiday.GetPartialMultiDayHolidayAccessibleObject(dayUIE);
                                    }
                                }
                            }
						}
					}

				} // end is UltraWeekView

				// No special accessible object was found, so return null
				return null;
			}

			#endregion // HitTestSpecial

		} // end WeekViewAccessibleObject

		#endregion // WeekViewAccessibleObject

		#region CreateAccessibilityInstance( object [] relatedObjects )
		/// <summary>
		/// Returns a special AccessibleObject for the UIElement
		/// </summary>
		/// <remarks>
		/// <p class="body">This method provides a hook for providing specialized accessible objects used to 
		/// access UIElements that have been fragmented. For example, one row in multi-day appointment 
		/// has been split over two days. Each ui element in each of the day's represents one part of the 
		/// whole appointment. When the accessibility object that represents the total appointment retrieves
		/// the child accessibility objects, it will share the same ui element for both of those objects.</p>
		/// <p class="body">This method is called by various AccessibleObjects such as the DayAccessibleObject to
		/// create an acceleration object in situations where the same indices will provide different results. For 
		/// example, if the first day in the second row was selected, the special element would return the first
		/// ui element involved of the row of a multi-day appointment in the first day. If the second day
		/// in the second row was selected, the same number of arguments would be passed into this method,
		/// so we have to distinguish the ui elements.</p>
		/// </remarks>
		/// <param name="relatedObjects"></param>
		/// <returns></returns>
		protected internal override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance(object[] relatedObjects)
		{
			AccessibleObject accessibleObject = null;

			// One related object maps to a day, and two map to the part of a multi-day activity
			// inside one day. Other counts fall through to the base class.
			switch ( relatedObjects.Length )
			{
				case 1:
					// RelatedObjects: UIElement
					//
					object src = relatedObjects[0];

					if (src is DayUIElement)
						accessibleObject = ( new DayUIElement.DayAccessibleObject( src as DayUIElement )).AccessibleObject;

					break;

				case 2:
				{
					// Related Objects: MultiDayAppointmentUIElement or MultiDayHolidayUIElement, DayUIElement
					//
					if ( relatedObjects[0] is MultiDayAppointmentUIElement && relatedObjects[1] is DayUIElement )
						accessibleObject = new MultiDayAppointmentUIElement.PartialMultiDayAppointmentAccessibleObject( relatedObjects[0] as MultiDayAppointmentUIElement, relatedObjects[1] as DayUIElement ).AccessibleObject;
					else if ( relatedObjects[0] is MultiDayHolidayUIElement && relatedObjects[1] is DayUIElement )
						accessibleObject = new MultiDayHolidayUIElement.PartialMultiDayHolidayAccessibleObject( relatedObjects[0] as MultiDayHolidayUIElement, relatedObjects[1] as DayUIElement ).AccessibleObject;

					break;
				}
				case 4:
					break;
			}

			if (accessibleObject != null)
				return accessibleObject;

			// if we fall through we need to call the base class that do some checks before returning a
			// UIElementAccessibleObject
			//
			return base.CreateAccessibilityInstance (relatedObjects);
		}
		#endregion // CreateAccessibilityInstance

		#region DayGroupingUIElementType

		internal override Type DayGroupingUIElementType
		{
			get
			{
				return typeof( UltraWinSchedule.WeekView.WeekAreaUIElement );
			}
		}

		#endregion // DayGroupingUIElementType

		#region        GetTouchContainerUIElement - NAS v8.3 - CalendarTouchUI
         internal override UIElement GetTouchContainerUIElement()
         {
             ControlUIElementBase cc = this.ControlUIElement;

             if (cc != null)
             {
                 return cc.GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
             }
             else
                 return base.GetTouchContainerUIElement();
         }
        #endregion     //GetTouchContainerUIElement

		#region WeekViewActivitiesAccessibleObject

		/// <summary>
		/// Represents an activities accessible object for the UltraWeekView specific UIElements.
		/// </summary>
		public class WeekViewActivitiesAccessibleObject : UltraMonthViewSingleBase.MonthViewSingleBaseActivitiesAccessibleObjectBase
		{
			/// <summary>
			/// Constructor for the UltraWeekView specific accessible objects.
			/// </summary>
			/// <param name="weekView">Instance of the UltraWeekView that this accessibleobject is representing.</param>
			public WeekViewActivitiesAccessibleObject( UltraWeekView weekView ) : base( weekView ) { }
		}
		#endregion // WeekViewActivitiesAccessibleObject

		#endregion // CreateAccessibilityInstance (UltraWeekView.WeekViewAccessibleObject)
    }

}
