using System;
using System.Security;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using System.Drawing;
using System.Drawing.Design;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.Touch;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule    
{
    /// <summary>
    /// UltraMonthViewMulti.
    /// </summary>
    [ToolboxBitmap(typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraMonthViewMulti.png")]
    [Designer("Infragistics.Win.UltraWinSchedule.UltraMonthViewMultiDesigner, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral", typeof(IDesigner))]
	[DefaultProperty("MonthDimensions")]
    [DefaultEvent("BeforeMonthScroll")]
    [LocalizedDescription("LD_UltraMonthViewMulti")]
    public class UltraMonthViewMulti : UltraMonthViewMultiBase, IUltraLicensedComponent, IGestureConsumer
    {
        #region Constants
        private const bool allowFocusDefault = true;
		private const ContentAlignment calendarAlignDefault = ContentAlignment.MiddleCenter;
        private const bool autoAppointmentDialogDefault = false;
        private const int WM_CONTEXTMENU = 0x7B;
        #endregion //Constants

        #region Private Members
        private UltraLicense license = null;
        private UltraMonthViewMultiUIElement controlUIElement = null;
        private bool allowFocus = true;
        private ResizeMode resizeModeValue = ResizeMode.SizeToCalendar;
        private AppearanceHolder appearance = null;
        private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
        private MonthViewMultiEventManager eventManager = null;
        private KeyActionMappings keyActionMappings = null;
        private Day oldActiveDay = null;
        private ContentAlignment calendarAlign = ContentAlignment.MiddleCenter;
        private bool autoAppointmentDialog = false;
        private bool selectedDaysInView = true;
        private bool paintPending = false;
        private Point prevTouchPoint = Point.Empty;

        private static readonly object EVENT_BEFOREDISPLAYDAYTOOLTIP = new object();
        private static readonly object EVENT_BEFOREMONTHSCROLL = new object();
        private static readonly object EVENT_AFTERMONTHSCROLL = new object();
        private static readonly object EVENT_VISIBLEMONTHSCHANGED = new object();
        private static readonly object EVENT_BEFOREDISPLAYMONTHPOPUP = new object();
        private static readonly object EVENT_AFTERDISPLAYMONTHPOPUP = new object();
        private static readonly object EVENT_AFTERPERFORMACTION = new object();
        private static readonly object EVENT_BEFOREPERFORMACTION = new object();
        #endregion //Private Members

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the UltraMonthViewMulti control.
        /// </summary>
        public UltraMonthViewMulti()
        {
            this.BackColor = SystemColors.Window;

            // A missing license file is ignored, and the control is still created with a null
            // license.
            try
            {
                this.license = LicenseManager.Validate(typeof(UltraMonthViewMulti), this) as UltraLicense;
            }
            catch (System.IO.FileNotFoundException)
            {
            }

            this.SetStyle(ControlStyles.StandardDoubleClick, true);
            // The control serves as its own month calendar for the logic in the base class.
            this.MonthCalendarControl = this;
        }
        #endregion //Constructor

        #region Base Class Overrides

        #region About

        /// <summary>
        /// This property is a placeholder for the information displayed by the About dialog. Use this dialog to view version information for this control and the Infragistics assemblies that make up the control. 
        /// </summary>        
        /// <remarks>
		/// <p class="note"><B>Note:</B> Infragistics controls require a valid license. Design-time validation of this license is handled internally.</p>
        /// </remarks>		
		[DesignOnly(true)]
		[LocalizedDescription("LD_UltraMonthViewMulti_P_About")]
		[LocalizedCategory("LC_Design")]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ParenthesizePropertyName( true )]
		[Editor(typeof(AboutDialogEditor), typeof(UITypeEditor))]
		public object About
		{
			get { return null; }
		}
		#endregion // About

        #region License
		
		UltraLicense IUltraLicensedComponent.License
		{
			get{ return license; }
		}
		#endregion //License

        #region ControlUIElement

        /// <summary>
        /// Returns the top level element.
        /// </summary>
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                if (this.controlUIElement == null)
                {
                    this.controlUIElement = new UltraMonthViewMultiUIElement(this);
                }
                return this.controlUIElement;
            }
        }
        #endregion //ControlUIElement

        #region CalendarInfoChanged
        /// <summary>
		/// Called after a new calendar info has been attached. Allows derived classes to
		/// react to the change.
		/// </summary>
		/// <param name="e">Event arguments describing the change.</param>
		protected override void CalendarInfoChanged(CalendarInfoChangedEventArgs e)
		{
			base.CalendarInfoChanged( e );
			if ( this.IsDisposed )
				return;

			// While not updating, a change to the Enabled state of any date object only needs a
			// repaint and stops here, so no metrics are recalculated.
			if ( !this.IsUpdating )
			{
				PropChangeInfo pci = e.PropChangeInfo.FindPropId( PropertyIds.Enabled );
				if ( pci != null )
				{
					Type sourceType = pci.Source.GetType();
					if ( sourceType == typeof( Day )
						|| sourceType == typeof( Month )
						|| sourceType == typeof( Week )
						|| sourceType == typeof( Year )
						|| sourceType == typeof( MonthOfYear )
						|| sourceType == typeof( WeekOfYear )
						|| sourceType == typeof( DayOfYear )
						|| sourceType == typeof( DayOfMonth )
						|| sourceType == typeof( DayOfWeek ) )
					{
						this.ControlUIElement.Invalidate();
						return;
					}
				}
			}
			
			// Only a direct change, meaning one without a nested trigger, to these collections
			// takes this short path. A nested change such as a caption edit inside DaysOfWeek
			// falls through to the finer checks below.
			if ( e.PropChangeInfo.PropId is PropertyIds
				&& ( e.PropChangeInfo.Trigger == null || e.PropChangeInfo.Trigger.Trigger == null ) )
			{
				switch ( (PropertyIds)e.PropChangeInfo.PropId )
				{
					// A changed YearsList alters which months exist, so the visible months are
					// rebuilt after the size is adjusted.
					case PropertyIds.YearsList:
						base.MetricsChanged();
						this.AdjustSizeIfPossible();
						this.VisibleMonths.Reset();
						return;
					case PropertyIds.DaysOfWeek:
						this.MetricsChanged();
						this.AdjustSizeIfPossible();
						return;
					case PropertyIds.DaysOfMonth:					
					case PropertyIds.DaysOfYear:					
					case PropertyIds.MonthsOfYear:					
					case PropertyIds.WeeksOfYear:
						this.ControlUIElement.Invalidate();
						return;
				}
			}
			
			if ( e.PropChangeInfo.PropId is PropertyIds )
			{
				PropertyIds po = (PropertyIds)e.PropChangeInfo.PropId;
				switch ( po )
				{
					case PropertyIds.MinDate:
					case PropertyIds.MaxDate:
						this.VerifyScrollButtonsEnabled();
						this.ControlUIElement.DirtyChildElements();
						break;
					case PropertyIds.Appearance:
					case PropertyIds.YearsList:
					case PropertyIds.Appearances:
					case PropertyIds.MaxSelectedDays:
						this.MetricsChanged();
						this.ControlUIElement.DirtyChildElements();
						break;
					case PropertyIds.Appointments:
					case PropertyIds.Holidays:
					case PropertyIds.DataBindingsForAppointments:
					case PropertyIds.Notes:
						this.ControlUIElement.Invalidate();
						break;
					case PropertyIds.LongDescription:
					case PropertyIds.ShortDescription:
						this.MetricsChanged();
						this.AdjustSizeIfPossible();
						break;
					case PropertyIds.MonthsOfYear:
						if ( e.PropChangeInfo.FindPropId( PropertyIds.LongDescription ) != null
							|| e.PropChangeInfo.FindPropId( PropertyIds.ShortDescription ) != null )
						{
							this.MetricsChanged();
							this.AdjustSizeIfPossible();
						}
						break;
					case PropertyIds.DaysOfWeek:
						if ( e.PropChangeInfo.FindPropId( PropertyIds.Visible ) != null )
						{
							this.MetricsChanged();
							this.AdjustSizeIfPossible();
						}
						else if ( e.PropChangeInfo.FindPropId( PropertyIds.LongDescription ) != null )
						{
							// A long caption change only matters when long captions are on
							// display, and a short caption change only when short ones are,
							// because only the caption shown affects column width.
							if ( this.DayOfWeekCaptionStyle != DayOfWeekCaptionStyle.ShortDescription )
							{
								this.MetricsChanged();
								this.AdjustSizeIfPossible();
							}
						}
						else if ( e.PropChangeInfo.FindPropId( PropertyIds.ShortDescription ) != null )
						{
							if ( this.DayOfWeekCaptionStyle == DayOfWeekCaptionStyle.ShortDescription )
							{
								this.MetricsChanged();
								this.AdjustSizeIfPossible();
							}
						}
						break;
					case PropertyIds.FirstDayOfWeek:
					case PropertyIds.WeekRule:
						this.MetricsChanged();
						this.VisibleMonths.Reset();
						this.ControlUIElement.DirtyChildElements();
						break;
					case PropertyIds.ActiveDay:
						// The element of the previously active day is repainted so that its active
						// look is removed.
						if ( this.oldActiveDay != null )
						{
							UIElement element = this.ControlUIElement.GetDescendant( typeof(DayUIElement), this.oldActiveDay );
							if ( element != null )
								element.Invalidate();
						}
						if ( this.CalendarInfo.ActiveDay != null )
						{
							UIElement element = this.ControlUIElement.GetDescendant( typeof(DayUIElement), this.CalendarInfo.ActiveDay );
							if ( element == null )
							{
                                // When the active day is not on screen, the control scrolls to its
                                // month. It does not scroll while a BeforeMonthScroll handler is
                                // running, because a handler that sets the active day would
                                // otherwise start a nested scroll.
                                if (false == this.EventManager.InProgress(MonthViewMultiEventIds.BeforeMonthScroll))
							        this.EnsureVisible( this.CalendarInfo.ActiveDay.Month );
							}
							else
								element.Invalidate();
						}

                        // The active day is remembered here so the next ActiveDay change can
                        // repaint the day it replaces.
                        this.oldActiveDay = this.CalendarInfo.ActiveDay;
                        this.AccessibilityNotifyClientsInternal(System.Windows.Forms.AccessibleEvents.Focus, 0);
						break;
					case PropertyIds.SelectedDays:
                    case PropertyIds.AlternateSelectedDays:
						// Only the collection that currently drives the display, normal or
						// alternate selected ranges, causes a repaint. Changes to the inactive one
						// are ignored.
						if ( ( po == PropertyIds.SelectedDays && !this.UseAlternateSelectedDateRanges )
						    || ( po == PropertyIds.AlternateSelectedDays && this.UseAlternateSelectedDateRanges ) )
						{
							// Repainting is skipped only when the selection is out of view both
							// before and after the change. The flag records whether it was in
							// view, so the repaint that clears an old visible selection still
							// happens.
							bool inView = this.AreSelectedDaysInView;
							if ( inView || this.selectedDaysInView )
							{
								this.selectedDaysInView = inView;
								this.ControlUIElement.Invalidate();
								// The first selection change only invalidates and marks a paint as
								// pending. If another change arrives before OnPaint clears the
								// flag, Update forces the earlier paint out first, so rapid
								// selection changes still draw each step.
								if ( !this.IsInitializing && !this.IsUpdating )
								{
									if ( this.paintPending )
										this.Update( );
									else
										this.paintPending = true;
								}
							}
							else if ( this.paintPending && !this.IsInitializing && !this.IsUpdating )
								this.Update( );
						}
						break;
					// Clearing the strategy means the next selection creates one that matches the
					// new select type.
					case PropertyIds.SelectTypeDay:
						this.SelectionStrategy = null;
						break;
					// When a streamer attaches, every property may have changed. The pivot item
					// and the remembered active day belong to the old data and are dropped, and
					// the whole layout is rebuilt from scratch.
					case PropertyIds.CalendarInfoStreamer:
						this.PivotItem = null;
						this.oldActiveDay = null;
						this.MetricsChanged();
						this.VisibleMonths.Reset();
						this.AdjustSizeIfPossible();
						this.ControlUIElement.DirtyChildElements( true );
						return;
					default:
						this.MetricsChanged();
						this.ControlUIElement.DirtyChildElements();
						break;
				}
			}
			else
			{
				this.MetricsChanged();
				this.ControlUIElement.DirtyChildElements();
			}
		}
		#endregion // CalendarInfoChanged

		#region CalendarLookChanged
		/// <summary>
		/// Called after a new <see cref="UltraCalendarLook" /> has been attached. Allows derived classes to
		/// react to the change.
		/// </summary>
		/// <param name="e">Event arguments describing the changes.</param>
		protected override void CalendarLookChanged(CalendarLookChangedEventArgs e)
		{
			base.CalendarLookChanged( e );

			// A change that is not identified by a single PropertyIds value means all properties
			// were replaced at once, and that case is not handled here.
			if ( !( e.PropChangeInfo.PropId is PropertyIds ) )
				// Don't want to do it if all properties were updated (streamer got attached).
				return;

			// With no months shown or the control hidden, a look change has nothing to redraw.
			if ( this.VisibleMonths.Count == 0 || !this.Visible )
				return;

			PropertyIds propId = (PropertyIds)e.PropChangeInfo.PropId;
			switch ( propId )
			{
				case PropertyIds.AlternateMonthAppearance:
				case PropertyIds.AlternateMonthDayAppearance:
				case PropertyIds.AlternateMonthHeaderAppearance:
					if ( !this.UseAlternateMonthAppearances )
						return;
					break;
				case PropertyIds.SelectedHolidayAppearance:
				case PropertyIds.HolidayAppearance:
				case PropertyIds.AppointmentAppearance:
				case PropertyIds.AllDayEventAppearance:
				case PropertyIds.NoteAppearance:
				case PropertyIds.SelectedNoteAppearance:
				case PropertyIds.SelectedAppointmentAppearance:
					// These appearances are returned from without any redraw here.
					return;
				case PropertyIds.TodayAppearance:
				{
					// GetDay is called with true, so today's Day object is obtained even if it has
					// not been created before. Only its element is repainted when it is on screen.
					Day today = this.CalendarInfo.GetDay( DateTime.Today, true );
					UIElement todayElement = this.ControlUIElement.GetDescendant( typeof(DayUIElement), today );
					if ( todayElement != null )
						todayElement.Invalidate();
					return;
				}
				// Trailing days appear only before the first visible month and after the last one,
				// so just those two month elements are repainted.
				case PropertyIds.TrailingDayAppearance:
					if ( !this.TrailingDaysVisible )
						return;
                    UIElement firstMonthElement = this.VisibleMonths[0].UIElement;
                    if (firstMonthElement != null)
                        firstMonthElement.Invalidate();
                    if (this.VisibleMonths.Count > 0)
                    {
                        UIElement lastMonthElement = this.VisibleMonths[this.VisibleMonths.Count - 1].UIElement;
                        if (lastMonthElement != null)
                            lastMonthElement.Invalidate();
                    }

                    return;
				case PropertyIds.ViewStyle:
					this.MetricsChanged();
					this.AdjustSizeIfPossible();
					break;
				default:
					break;
			}

			if (
				propId == PropertyIds.MonthHeaderAppearance 
				|| propId == PropertyIds.AlternateMonthHeaderAppearance 
				|| propId == PropertyIds.YearLook
				|| propId == PropertyIds.MonthsOfYearLook)
			{
				// A header appearance change forces a layout only when it touches font data, or
				// when the trigger is unknown, because the font decides the header height. Other
				// header changes only repaint.
				PropChangeInfo hAppChange = e.PropChangeInfo.FindPropId( (Enum)PropertyIds.MonthHeaderAppearance );
				if ( hAppChange == null )
				{
					if ( propId == PropertyIds.AlternateMonthHeaderAppearance  )
						hAppChange = e.PropChangeInfo;
					else
					{
						hAppChange = e.PropChangeInfo.FindPropId( (Enum)PropertyIds.HeaderAppearance );
						// HeaderAppearance is counted only when it comes from the MonthLook. The
						// same property id on other looks does not affect month headers.
						if ( hAppChange != null && hAppChange.Source.GetType() != typeof(MonthLook) )
							hAppChange = null;
					}
				}

				if ( hAppChange != null )
				{
					// The trigger holds the appearance level change. A null trigger means the
					// whole appearance was replaced, which is treated as a font change.
					hAppChange = hAppChange.Trigger;
					if ( hAppChange == null ||
						hAppChange.FindPropId( (Enum)AppearancePropFlags.FontData ) != null ||
						hAppChange.FindPropId( (Enum)AppearancePropFlags.FontItalic ) != null ||
						hAppChange.FindPropId( (Enum)AppearancePropFlags.FontSize ) != null ||
						hAppChange.FindPropId( (Enum)AppearancePropFlags.FontBold ) != null ||
						hAppChange.FindPropId( (Enum)AppearancePropFlags.FontName ) != null )
					{
						this.MetricsChanged();
						this.ControlUIElement.DirtyChildElements();
						return;
					}
				}
			}
			this.ControlUIElement.Invalidate();
		}
		#endregion // CalendarLookChanged

		#region OnSubObjectPropChanged
		/// <summary>
		/// Called after a sub-object property has changed. Allows the derived class 
		/// to respond to the changes to the holder's sub-objects.
		/// </summary>
		/// <param name="propChangeInfo">Change info describing the specific change in the holder.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// Sub-object changes that arrive before the handle exists are ignored. The layout is
			// calculated when the control is created.
			if ( !this.Created )
				return;
			
			this.ControlUIElement.Invalidate();
			if ( this.HasAppearance && (object)propChangeInfo.Source == this.appearance.RootAppearance )
			{
				PropChangeInfo trigger = propChangeInfo.FindTrigger( null );
				bool metricsChanged = false;
				// Only a bold or italic change, or a replaced FontData object, changes text width
				// and forces a new layout. Other font data changes are repainted only.
				if ( trigger.PropId is FontDataPropIds )
				{
					FontDataPropIds po = (FontDataPropIds)trigger.PropId;
					if ( po == FontDataPropIds.Bold || po == FontDataPropIds.Italic )
						metricsChanged = true;
				}
				else if ( trigger.PropId is AppearancePropFlags && (AppearancePropFlags)trigger.PropId == AppearancePropFlags.FontData )
					metricsChanged = true;
				else
				if ( trigger.PropId is AppearancePropFlags && (AppearancePropFlags)trigger.PropId == AppearancePropFlags.BackColor )
				{
					// The control's BackColor follows the appearance so that areas painted by the
					// framework match.
					this.BackColor = this.Appearance.BackColor;
				}
			
				if ( metricsChanged )
				{
					this.MetricsChanged();
					this.AdjustSizeIfPossible();
				}
			}

			base.OnSubObjectPropChanged( propChangeInfo );

			// The change is sent on under the id of the owning property, so listeners see which
			// public property changed.
			object source = propChangeInfo.Source;
			if ( this.HasAppearance && source == this.appearance.RootAppearance )
				this.NotifyPropChange( PropertyIds.Appearance, propChangeInfo );
			else if ( this.HasMonthPopupAppearance && source == this.MonthPopupRootAppearance )
				this.NotifyPropChange( PropertyIds.MonthPopupAppearance, propChangeInfo );
			else if ( this.HasScrollButtonAppearance && source == this.ScrollButtonRootAppearance )
				this.NotifyPropChange( PropertyIds.ScrollButtonAppearance, propChangeInfo );
			else if ( source == this.Appearances )
				this.NotifyPropChange( PropertyIds.Appearances, propChangeInfo );
		}
		#endregion // OnSubObjectPropChanged
		#region OnCalendarInfoAttach

		/// <summary>
		/// Called after the attached <see cref="UltraCalendarInfo"/> has changed.
		/// <p style="note"><b>NOTE:</b> Allows derived classes to perform additional actions when this occurs.</p>
		/// </summary>
		/// <param name="newInfo">The new <see cref="UltraCalendarInfo"/> object. May be null.</param>
		/// <param name="oldInfo">The previous <see cref="UltraCalendarInfo"/> object. May be null.</param>
		protected override void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			base.OnCalendarInfoAttach (newInfo, oldInfo);

            // The active day of the new info is recorded so that the first ActiveDay change can
            // repaint its predecessor.
            if (null != newInfo)
                this.oldActiveDay = this.CalendarInfo.ActiveDay;
            else
                this.oldActiveDay = null;

			// Detaching the info leaves metrics and months as they were, because there is nothing
			// to lay out.
			if ( newInfo == null )
				return;

			this.MetricsChanged();
			this.VisibleMonths.Reset();
			this.AdjustSizeIfPossible();
		}
		#endregion // OnCalendarInfoAttach

		#region OnCalendarLookAttach
		/// <summary>
		/// Called after the associated CalendarLook object has changed. Invalidates the control.
		/// </summary>
		/// <param name="newLook">New CalendarLook object.</param>
		/// <param name="oldLook">The previous CalendarLook object.</param>
		protected override void OnCalendarLookAttach( UltraCalendarLook newLook, UltraCalendarLook oldLook )
		{
			base.OnCalendarLookAttach (newLook, oldLook);			
			this.ControlUIElement.Invalidate();
		}
		#endregion // OnCalendarLookAttach

		#region ShouldCalendarReceiveFocus
		/// <summary>
		/// Returns true if the UltraMonthViewMulti should get focus when it gets the WM_SETFOCUS message.
		/// </summary>
		/// <returns>True if the UltraMonthViewMulti should get focus when it gets the WM_SETFOCUS message, false otherwise.</returns>
		/// <remarks>
		/// Returns the value of the <see cref="AllowFocus"/> property.
		/// <seealso cref="AllowFocus"/>
		/// </remarks>
		protected override bool ShouldCalendarReceiveFocus()
		{
			// Focus is taken only when it is allowed, possible, and not already held, so an extra
			// WM_SETFOCUS does nothing.
			return this.AllowFocus && this.CanFocus && !this.Focused;
		}
		#endregion //ShouldCalendarReceiveFocus

        #region MetricsChanged

        /// <summary>
        /// Called when calendar metrics have changed. Recalculates metrics.
        /// </summary>
        protected override void MetricsChanged()
        {
            // The month dimensions are captured first because the base recalculation may change
            // them. Only then do the visible months need to be rebuilt; otherwise a repaint is
            // enough.
            Size minSize = this.MonthDimensionsResolved;

            base.MetricsChanged();

            // Reset rebuilds the month set, which is more costly than the invalidate used when the
            // grid shape is unchanged.
            if (minSize != this.MonthDimensionsResolved)
                this.VisibleMonths.Reset();
            else
                this.ControlUIElement.Invalidate(false);
        }

        #endregion // MetricsChanged 

        #region AdjustSizeIfPossible
        /// <summary>
		/// Overridden. Checks our <see cref="UltraMonthViewMulti.ResizeMode"/> and adjusts the size appropriately.
		/// </summary>
		protected override void AdjustSizeIfPossible()
		{
			// In SizeToCalendar mode the control takes exactly the size needed for all months.
			// Child elements are rebuilt in every mode.
			if ( this.ResizeMode == ResizeMode.SizeToCalendar )
				base.Size = this.MonthSizeInfo.SizeToShowAllMonths;

			this.ControlUIElement.DirtyChildElements( true );
		
		}
		#endregion // AdjustSizeIfPossible

		#region InvalidateCalendarControlUIElement
		/// <summary>
		/// Called to invalidate the associated <see cref="UIElement"/>
		/// </summary>
		protected override void InvalidateCalendarControlUIElement()
		{
			this.ControlUIElement.Invalidate();
		}
		#endregion // InvalidateCalendarControlUIElement

		#region DirtyCalendarElements
		/// <summary>
		/// Called to dirty the child <see cref="UIElement"/> instances
		/// </summary>
		protected override void DirtyCalendarElements()
		{
			this.ControlUIElement.DirtyChildElements();
		}
		#endregion // DirtyCalendarElements

		#region AdjustCalendarPosition
		/// <summary>
		/// Called to adjust the calendar position within the control area
		/// relative to its <see cref="CalendarAlign"/>
		/// </summary>
		private void AdjustCalendarPosition()
		{
			MonthAreaUIElement monthArea = this.ControlUIElement.GetDescendant( typeof(MonthAreaUIElement) ) as MonthAreaUIElement;
			
			if ( monthArea == null || monthArea.Parent == null)
				return;

			Rectangle rcBorders = monthArea.Parent.RectInsideBorders;
			Rectangle rc = monthArea.Rect;
			Rectangle rcBeforeAdjust = monthArea.Rect;
		
			// Align accordingly
			HAlign horAlign;
			VAlign verAlign;
			// CalendarAlign is split into horizontal and vertical parts, and the month area
			// rectangle is aligned inside the borders of its parent.
			AppearanceData.HVAlignFromContentAlignment( this.calendarAlign, out horAlign, out verAlign );

			DrawUtility.AdjustHAlign( horAlign, ref rc, rcBorders );
			DrawUtility.AdjustVAlign( verAlign, ref rc, rcBorders );

			// Every sibling is moved by the same offset as the month area, so scroll buttons and
			// other siblings stay positioned relative to the months.
			foreach ( UIElement element in monthArea.Parent.ChildElements )
			{
				element.Offset( rc.Location.X - rcBeforeAdjust.Location.X 
					, rc.Location.Y - rcBeforeAdjust.Location.Y
					, true
					);
			}
			monthArea.Parent.Invalidate();
		}
		#endregion //AdjustCalendarPosition

		#region CalendarControlBorderStyleResolved
		/// <summary>
		/// Returns the associated <see cref="UIElementBorderStyle"/>.
		/// </summary>
		/// <returns></returns>
		protected override UIElementBorderStyle CalendarControlBorderStyleResolved()
		{
			return this.BorderStyleResolved;
		}
		#endregion //CalendarControlBorderStyleResolved

		#region VerifyScrollButtonsEnabled
		/// <summary>
		/// Checks the top level elements for the scroll buttons and updates their enabled state.
		/// </summary>
		protected override void VerifyScrollButtonsEnabled()
		{
			this.VerifyScrollButtonsEnabledHelper( this.ControlUIElement );
		}
		#endregion //VerifyScrollButtonsEnabled

		#region CalendarControlUIElement
		/// <summary>
		/// Returns the top level ui element.
		/// </summary>
		/// <returns></returns>
		protected internal override ControlUIElementBase CalendarControlUIElement()
		{
			return this.ControlUIElement;
		}
		#endregion //CalendarControlUIElement

		#region ResolveCalendarAppearance
		/// <summary>
		/// Resolves the control's appearance in the order they were resolved prior to 
		/// 5.3 and sets the values on an AppearanceData passed in as a parameter.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method needs to behave exactly as it did prior to 5.3. This means that 
		/// resolution begins with a default appearance and then continues by invoking the Skin Manager,
		/// then the control's appearance, Skin Manager, and ending with the System.Drawing values. Each
		/// level passes the appearance info to the next with the settable properties indicated in the 
		/// requestedProps.</p>
		/// </remarks>
		protected internal override void ResolveCalendarAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
            this.ResolveCalendarAppearance(ref appearance, ref requestedProps, true);
        }

        // This helper method was added so indirect callers can resolve the appearance with a requested
        // font resolution.
        internal void ResolveCalendarAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool fullyResolveFonts)
        {
            // The resolution order comes from the application styling role. Without a role, only
            // the control's own appearance is used, with neither style pass.
            UltraMonthViewMultiRole monthViewMultiRole = this.ComponentRole as UltraMonthViewMultiRole;
			bool useStyleBefore = false;
			bool useControlInfo = true;
			bool useStyleAfter = false;

			UIRole role = null;
			RoleState state = RoleState.Normal;

			// Get the order in which the appearances should be resolved and
			// get the roles to use when resolving.
			if ( monthViewMultiRole != null )
			{
				ResolutionOrderInfo resolutionOrder = monthViewMultiRole.GetResolutionOrderInfo();
				useStyleBefore = resolutionOrder.UseStyleBefore;
				useControlInfo = resolutionOrder.UseControlInfo;
				useStyleAfter = resolutionOrder.UseStyleAfter;
				role = monthViewMultiRole.GetRole(MonthViewMultiApplicationStylingRole.MonthViewMultiControlArea);
			}

			// Resolve the appearances in the order they were resolved in versions prior to 5.3
			if ( useStyleBefore )
				ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedProps);
			
			if ( useControlInfo && this.HasAppearance )
				this.Appearance.MergeData(ref appearance, ref requestedProps);

			if ( useStyleAfter )
				ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedProps);

            // The font name and size cannot be decomposed from the control's Font, so they are only
            // taken from it when they have not already been resolved.
            if (fullyResolveFonts)
            {
                // Resolve the font properties
                if ((false == appearance.HasPropertyBeenSet(AppearancePropFlags.FontSize))
                    && ((requestedProps & AppearancePropFlags.FontSize) != 0))
                {
                    appearance.FontData.SizeInPoints = this.Font.SizeInPoints;
                    requestedProps &= ~AppearancePropFlags.FontSize;
                }
          
                if ((false == appearance.HasPropertyBeenSet(AppearancePropFlags.FontName))
                    && ((requestedProps & AppearancePropFlags.FontName) != 0))
                {
                    appearance.FontData.Name = this.Font.Name;
                    requestedProps &= ~AppearancePropFlags.FontName;
                }
            }

			// Resolve the remaining system properties
			if ( appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor ) == false && 
				( (requestedProps & AppearancePropFlags.BackColor) > 0 &&
				appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) == false ) )
			{
				appearance.BackColor = this.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ( appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor ) == false && 
				( (requestedProps & AppearancePropFlags.ForeColor) > 0 &&
				appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) == false ) )
			{
				appearance.ForeColor = this.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ( appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor ) == false && 
				( (requestedProps & AppearancePropFlags.BorderColor) > 0 &&
				appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) == false ) )
			{
				// With no border color set, ForeColor is used as the border color.
				appearance.BorderColor = this.ForeColor;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			if ( appearance.HasPropertyBeenSet(AppearancePropFlags.Image ) == false && 
				( (requestedProps & AppearancePropFlags.Image) > 0 &&
				appearance.HasPropertyBeenSet( AppearancePropFlags.Image ) == false ) )
			{
				appearance.ImageBackground = this.BackgroundImage;
				requestedProps &= ~AppearancePropFlags.Image;
			}
		}
		#endregion // ResolveCalendarAppearance

		#region InitializeFontOverride
		/// <summary>
		/// Initializes the specified appearance structure when accessed through the <see cref="AppearanceBase.FontData"/> property.
		/// </summary>
		protected internal override void InitializeFontOverride( ref AppearanceData appearance )
		{
			// This records whether the caller's appearance already had a name or size before those
			// values are cleared for resolution.
			bool clearName = appearance.HasPropertyBeenSet( AppearancePropFlags.FontName );
			bool clearSize = appearance.HasPropertyBeenSet( AppearancePropFlags.FontSize );
			
			if ( appearance.HasFontData )
			{
				// Name and size are cleared so that the resolution below shows whether styling or
				// the appearance supplies them.
				appearance.FontData.Name = null;
				appearance.FontData.SizeInPoints = 0;
			}
			
			AppearancePropFlags flags = ((AppearancePropFlags.FontSize | AppearancePropFlags.FontName));
			this.ResolveCalendarAppearance(ref appearance, ref flags, false);
			
			// When the caller had set neither value, whatever the resolution produced is kept as
			// it is, even if flags are still left.
			if ( !clearSize && !clearName )
				return;

			// Flags still set after resolution mean no level supplied that value, so the control's
			// Font fills it.
			if ( flags != 0 )
			{
				if ( ( flags & AppearancePropFlags.FontName ) != 0 )
				{
					flags &= ~ AppearancePropFlags.FontName;
					appearance.FontData.Name = this.Font.Name;
				}
				if ( ( flags & AppearancePropFlags.FontSize ) != 0 )
				{
					flags &= ~ AppearancePropFlags.FontSize;
					appearance.FontData.SizeInPoints = this.Font.SizeInPoints;
				}
			}
		}
		#endregion // InitializeFontOverride
		
        #endregion //Base Class Overrides

        #region Public Properties

        #region EventManager
        /// <summary>
        /// Used to enable and disable events.
        /// </summary>
        /// <seealso cref="CalendarEventManagerBase"/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MonthViewMultiEventManager EventManager
        {
            get
            {
                if (this.eventManager == null)
                    this.eventManager = new MonthViewMultiEventManager(this);

                return this.eventManager;
            }
        }
        #endregion //EventManager

        #region AllowFocus
        /// <summary>
        /// Returns or sets whether the control can receive focus when its 
        /// WM_SETFOCUS message is called.
        /// </summary>
        /// <remarks>
		/// <p class="body">If the value of this property is false then the control will not get focus when it is clicked, or in response to the WM_SETFOCUS message.</p>
		/// true if the control can receive focus, otherwise false.
		/// <seealso cref="GotFocus"/>
        /// </remarks>
        [LocalizedDescription("LD_UltraMonthViewMulti_P_AllowFocus")]
        [LocalizedCategory("LC_Behavior")]
        public bool AllowFocus
        {
            get
            {
                return this.allowFocus;
            }

            set
            {
                if (value != this.allowFocus)
                {
                    this.allowFocus = value;

                    // Selectable follows AllowFocus, and UpdateStyles applies the change to an
                    // existing window.
                    this.SetStyle(ControlStyles.Selectable, value);
                    this.UpdateStyles();

					this.NotifyPropChange( PropertyIds.AllowFocus );
                }
            }
        }
        #region ShouldSerializeAllowFocus

        /// <summary>
        /// Returns true if the property value is not the default value.
        /// </summary>
        /// <returns>True if there is anything to serialize.</returns>
        protected bool ShouldSerializeAllowFocus()
        {
            return allowFocus != allowFocusDefault;
        }
        #endregion // ShouldSerializeAllowFocus

        #region ResetAllowFocus

        /// <summary>
        /// Resets the property value to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowFocus()
        {
            this.AllowFocus = allowFocusDefault;
        }
        #endregion // ResetAllowFocus
        #endregion // AllowFocus

		#region Appearance
		/// <summary>
		/// Returns or sets the object that controls the appearance of the UltraMonthViewMulti object.
		/// </summary>
		/// <remarks>
		/// <p class="body">An <see cref="AppearanceBase"/> object contains properties 
		/// that specify the colors, fonts, and images used to display items on an UltraMonthViewMulti control.</p>
		/// </remarks>
		/// <value>An AppearanceBase object that determines the appearance of the UltraMonthViewMulti control.</value>
		/// <seealso cref="Appearance"/>
		/// <seealso cref="AppearanceBase"/>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_UltraMonthViewMulti_P_Appearance")]
		public AppearanceBase Appearance 
		{
			get
			{
				if ( null == this.appearance )
				{
					this.appearance = new AppearanceHolder( );
					this.appearance.SubObjectPropChanged +=  new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}
				// The appearances collection is linked on every access so the holder resolves
				// against the current collection.
				this.appearance.Collection = this.Appearances;
				return this.appearance.Appearance; 
			}
			set 
			{
				// Assignment counts as a change when no appearance exists yet, even when the new
				// value matches the current one.
				if ( !this.HasAppearance || value != this.appearance.Appearance )
				{
					if ( null == this.appearance )
					{
						this.appearance = new AppearanceHolder( );
						this.appearance.SubObjectPropChanged +=  new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
					}
					this.appearance.Collection = this.Appearances;
					this.appearance.Appearance = value;
					this.NotifyPropChange( PropertyIds.Appearance ); 
				} 
			}
		}

		/// <summary>
		/// Returns true if the Appearance property is non-empty.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public bool HasAppearance
		{
			get	{ return null != this.appearance && this.appearance.HasAppearance; }
		}
		#region ShouldSerializeAppearance

		/// <summary>
		/// Returns true if the appearance's property value is not the default value.
		/// </summary>
		/// <returns>True if there is anything to serialize.</returns>
		protected bool ShouldSerializeAppearance( )
		{ return this.HasAppearance && this.appearance.ShouldSerialize( ); }
		#endregion //ShouldSerializeAppearance

		#region ResetAppearance
		/// <summary>
		/// Resets the property value to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAppearance()
		{
			if ( this.HasAppearance )
			{
				this.appearance.Reset( );
				// After the reset, BackColor and the layout are brought back in line with the
				// default appearance.
				this.BackColor = this.Appearance.BackColor;
				this.ControlUIElement.Invalidate();
				this.MetricsChanged();
				this.AdjustSizeIfPossible();
			}
		}
		#endregion //ResetAppearance
		#endregion // Appearance

		#region BorderStyle
		/// <summary>
		/// Returns or sets the style of the border. 
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to specify the border style of the UltraMonthViewMulti. The default value for this property is UIElementBorderStyle.Default</p>
		/// </remarks>
		/// <exception cref="ArgumentException">
		///		<paramref name="value"/> is not one of the <see cref="UIElementBorderStyle"/> values.
		/// </exception>
		[LocalizedDescription("LD_UltraMonthViewMulti_P_BorderStyle")]
		[LocalizedCategory("LC_Appearance")]
		public UIElementBorderStyle BorderStyle
		{		
			get
			{
				return this.borderStyle;
			}
			set
			{
				if ( value != this.borderStyle )
				{
					// The value is checked only when it differs from the current one, and an
					// undefined enum value throws before any state changes.
					if ( !Enum.IsDefined( typeof( UIElementBorderStyle ), value ) )
						throw new ArgumentException();

					this.borderStyle = value;
					this.MetricsChanged();
					this.AdjustSizeIfPossible();
					this.NotifyPropChange( PropertyIds.BorderStyle );
				}
			}
		}
		#region ShouldSerializeBorderStyle
		/// <summary>
		/// Returns true if the property value is not the default value.
		/// </summary>
		/// <returns>True if there is anything to serialize.</returns>
		protected bool ShouldSerializeBorderStyle()
		{
			return this.borderStyle != UIElementBorderStyle.Default;
		}
		#endregion //ShouldSerializeBorderStyle
		#region ResetBorderStyle
		/// <summary>
		/// Resets the property value to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBorderStyle()
		{
			this.BorderStyle = UIElementBorderStyle.Default;
		}
		#endregion //ResetBorderStyle
		#endregion //BorderStyle		

		#region BorderStyleResolved
		/// <summary>
		/// Returns the resolved border style.
		/// </summary>
		[LocalizedDescription("LD_UltraMonthViewMulti_P_BorderStyleResolved")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UIElementBorderStyle BorderStyleResolved
		{
			get
			{
				// Any view style other than Standard defaults to no border, while Standard
				// defaults to Inset. An explicit BorderStyle overrides both.
				UIElementBorderStyle defaultStyle = this.ViewStyleResolved != ViewStyle.Standard ? UIElementBorderStyle.None : UIElementBorderStyle.Inset;
				return GetResolvedControlBorderStyle( this.BorderStyle, defaultStyle );
			}
		}
		#endregion //BorderStyleResolved

		#region CalendarAlign
		/// <summary>
		/// Returns or sets the alignment of the calendar within the control area. 
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to specify the alignment of the calendar within the control area.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraMonthViewMulti_P_CalendarAlign")]
		[LocalizedCategory("LC_Appearance")]
		public ContentAlignment CalendarAlign
		{		
			get
			{
				return this.calendarAlign;
			}
			set
			{
				if ( value != this.calendarAlign )
				{
					if ( !Enum.IsDefined( typeof( ContentAlignment ), value ) )
						throw new ArgumentException();

					this.calendarAlign = value;

					// Only these resize modes leave spare space around the calendar. In
					// SizeToCalendar the control is exactly the calendar's size, so alignment has
					// no effect there.
					if ( this.ResizeMode == ResizeMode.BaseOnControlSize || this.ResizeMode == ResizeMode.UseMonthDimensions )
						this.AdjustCalendarPosition();

					this.NotifyPropChange( PropertyIds.CalendarAlign );
				}
			}
		}
		#region ShouldSerializeCalendarAlign
		/// <summary>
		/// Returns true if the property value is not the default value.
		/// </summary>
		/// <returns>True if there is anything to serialize.</returns>
		protected bool ShouldSerializeCalendarAlign()
		{
			return this.calendarAlign != UltraMonthViewMulti.calendarAlignDefault;
		}
		#endregion //ShouldSerializeCalendarAlign
		#region ResetCalendarAlign
		/// <summary>
		/// Resets the property value to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCalendarAlign()
		{
			this.CalendarAlign = UltraMonthViewMulti.calendarAlignDefault;
		}
		#endregion //ResetCalendarAlign
		#endregion //CalendarAlign		
	
		#region ResizeMode
		/// <summary>
		/// Returns or sets the resize mode for the control. 
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to specify how the UltraMonthViewMulti will be sized. Options include sizing based upon the control size, 
        /// using a specific month dimension setting, or sizing the control to display all months specified in the YearsList.</p>
		/// </remarks>
		/// <exception cref="ArgumentException">
		///		<paramref name="value"/> is not one of the <see cref="ResizeMode"/> values.
		/// </exception>
		[LocalizedDescription("LD_UltraMonthViewMulti_P_ResizeMode")]
		[LocalizedCategory("LC_Behavior")]
		public ResizeMode ResizeMode
		{		
			get
			{
				return this.resizeModeValue;
			}
			set
			{
				if ( value != this.resizeModeValue )
				{
					if ( !Enum.IsDefined( typeof( ResizeMode ), value ) )
						throw new ArgumentException();

					this.resizeModeValue = value;
					this.MetricsChanged();
					this.VisibleMonths.Reset();
					this.AdjustSizeIfPossible();

					this.NotifyPropChange( PropertyIds.ResizeMode );
				}
			}
		}
		#region ShouldSerializeResizeMode
		/// <summary>
		/// Returns true if the property value is not the default value.
		/// </summary>
		/// <returns>True if there is anything to serialize.</returns>
		protected bool ShouldSerializeResizeMode()
		{
			return this.resizeModeValue != ResizeMode.SizeToCalendar;
		}
		#endregion //ShouldSerializeResizeMode

		#region ResetResizeMode
		/// <summary>
		/// Resets the property value to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetResizeMode()
		{
			this.ResizeMode = ResizeMode.SizeToCalendar;
		}
		#endregion //ResetResizeMode
		#endregion //ResizeMode

        #region UIElement
		/// <summary>
		/// Returns the main UIElement in the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UltraMonthViewMultiUIElement UIElement
		{
			get
			{
				return (UltraMonthViewMultiUIElement)ControlUIElement;
			}
		}
		#endregion // UIElement

        #region CurrentState

        /// <summary>
        /// Returns a flags based enum of the current state of the control. This can be used to query it and see if the 
        /// owner is in a specific state. 
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MonthViewMultiState CurrentState
        {
            get
            {
                // The state is built as flags and compared against the masks in
                // KeyActionMappings.IsActionAllowed.
                MonthViewMultiState state = 0;

                //  Add the MonthPopupDisplayed flag if the MonthPopup is shown.
                if ( Infragistics.Win.DropDownManager.IsDroppedDown( this ) )
                    state |= MonthViewMultiState.MonthPopupDisplayed;

                //  Add the VisibleMonths flag if there are months visible.
                bool monthsVisible = this.VisibleMonths.Count > 0;

                if ( monthsVisible )
                    state |= MonthViewMultiState.VisibleMonths;

                //  Add the ActiveDay flag if an active day exists.
                UltraCalendarInfo info = this.CalendarInfo;
               
                // This reads CalendarInfo without a null check, so a CalendarInfo is required
                // whenever CurrentState is read.
                if ( info.ActiveDay != null )
                {
                    state |= MonthViewMultiState.ActiveDay;
                }
              
                return state;
            }
        }

        #endregion //CurrentState

        #region KeyActionMappings

        /// <summary>
        /// Returns a collection of objects that maps actions to key combinations.
        /// </summary>
        /// <remarks>
		/// <p class="body">If there are KeyActionMapping entries in this collection then they will be used when the control gets a key message instead of the
		/// control's internal mappings. If the KeyActionMapping has it's ActionKey set to None then the action will occur when no keyboard actions occur and the Mask
		/// properties on the KeyActionMapping determine the state the MonthViewMulti must be in for the action to occur.</p>
		/// </remarks>      
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public KeyActionMappings KeyActionMappings
        {
            get
            {
                if (this.keyActionMappings == null)
                    this.keyActionMappings = new KeyActionMappings();

                return this.keyActionMappings;
            }
        }
        #endregion //KeyActionMappings

        #region AutoAppointmentDialog
        /// <summary>
        /// Determines if the appointment dialog will be automatically displayed letting the user edit the object. 
        /// </summary>
        [LocalizedDescription( "LD_UltraMonthViewMulti_P_AutoAppointmentDialog" )]
        [LocalizedCategory( "LC_Behavior" )]
        [DefaultValue( autoAppointmentDialogDefault )]
        public bool AutoAppointmentDialog
        {
            get
            {
                return this.autoAppointmentDialog;
            }
            set
            {
                if ( this.autoAppointmentDialog == value )
                    return;

                this.autoAppointmentDialog = value;

                this.NotifyPropChange( PropertyIds.AutoAppointmentDialog );

            }
        }
        #endregion //AutoAppointmentDialog

        #endregion // Public Properties

        #region Public Methods

        #region GetControlSize

        /// <summary>
        /// Calculates the size of the UltraMonthViewMulti based on the current settings and the passed in number of columns and rows.  
        /// </summary>
        /// <param name="columns">Number of columns.</param>
        /// <param name="rows">Number of rows.</param>
        /// <returns>A Size object.</returns>
        public Size GetControlSize( int columns, int rows )
        {
            return this.MonthSizeInfo.GetPotentialControlSize( columns, rows, this.DayOfWeekDisplayStyle, this.ResizeMode
                , this.BorderStyleResolved, this.BorderStyleCalendarResolved );
        }

        /// <summary>
        /// Calculates the size of the UltraMonthViewMulti based on the current settings and the passed in number of columns and rows.  
        /// </summary>
        /// <param name="columns">Number of columns.</param>
        /// <param name="rows">Number of rows.</param>
        /// <param name="dayOfWeekDisplayStyle">Value of <see cref="UltraMonthViewMultiBase.DayOfWeekDisplayStyle"/> to use for calculation.</param>
        /// <param name="resizeMode">Value of <see cref="UltraMonthViewMulti.ResizeMode"/> to use for calculation.</param>
        /// <param name="borderStyleControl">Value of <see cref="UltraMonthViewMulti.BorderStyle"/> to use for calculation.</param>
        /// <param name="borderStyleCalendar">Border style to be used for the calendar.</param>
        /// <returns>A Size object.</returns>
        public Size GetControlSize( int columns, int rows, DayOfWeekDisplayStyle dayOfWeekDisplayStyle, ResizeMode resizeMode
            , UIElementBorderStyle borderStyleControl, UIElementBorderStyle borderStyleCalendar )
        {
            return this.MonthSizeInfo.GetPotentialControlSize( columns, rows, dayOfWeekDisplayStyle
                , resizeMode, borderStyleControl, borderStyleCalendar );
        }
        #endregion //GetControlSize

        #region GetDayFromPoint
        /// <summary>
		/// Returns the day corresponding to the specified client coordinate in the UltraMonthViewMulti control. 
		/// </summary>
		/// <param name="x">The x-coordinate of the pixel to look at.</param>
		/// <param name="y">The y-coordinate of the pixel to look at.</param>
        /// <remarks>This method will return null if a day is not visible.</remarks>
        public Day GetDayFromPoint( int x, int y )
        {
            return this.InternalGetDayFromPoint( new Point( x, y ), this.ControlUIElement );
        }

        /// <summary>
        /// Returns the day corresponding to the specified client point in the UltraMonthViewMulti control. 
        /// </summary>
        /// <param name="point">The client location to look at.</param>
        /// <remarks>This method will return null if a day is not visible.</remarks>
        public Day GetDayFromPoint( Point point )
        {
            return this.InternalGetDayFromPoint( point, this.ControlUIElement );
        }
        #endregion //GetDayFromPoint

        #region Scroll
        /// <summary>
		/// Scrolls the number of months.
		/// </summary>
		/// <param name="numberOfMonths"></param>
		/// <remarks>
		/// <p class="body">The scroll operation will not occur if the corresponding direction has been disabled. Additionally, no action will be taken if 
		/// end of the years as specified by the <see cref="UltraMonthViewMultiBase.MinDate"/> and <see cref="UltraMonthViewMultiBase.MaxDate"/> have been reached.</p>
        /// <p class="note"><b>Note:</b> This method gives you the ability to scroll the months the same way they are scrolled when a user clicks the scroll
        /// buttons. See <see cref="UltraWinSchedule.UltraMonthViewMulti.PerformAction"/>.</p>
		/// </remarks>
		public void Scroll( int numberOfMonths )
		{
			this.InternalScroll( numberOfMonths );
		}
		#endregion //Scroll

		#region PerformAction
        /// <summary>
        /// Performs the action that has been registered in the <see cref="UltraWinSchedule.UltraMonthViewMulti.KeyActionMappings"/> 
        /// collection.
        /// </summary>
        /// <param name="actionCode">Action contained in the <see cref="KeyActionMappings"/> collection.</param>
        /// <remarks>
        /// <p class="body">Use the <b>PerformAction</b> method to programatically emulate an action that can be invoked through a 
        /// key mapping.</p>
        /// <p class="body">Invoking <b>PerformAction</b> will raise the appropriate events (e.g. <see cref="UltraMonthViewMulti.BeforePerformAction"/>, 
        /// <see cref="UltraMonthViewMulti.AfterPerformAction"/>), let you programatically execute actions that may otherwise only occur through user interaction.</p>
        /// <p class="body">Note that any action may or may not occur based upon the current state and properties of the control at the time you invoke the method.</p>
        /// </remarks>
        public virtual bool PerformAction( MonthViewMultiAction actionCode )
        {
            return this.PerformKeyAction( actionCode, false, false );
        }

        /// <summary>
        /// Performs the action that has been registered in the <see cref="UltraWinSchedule.UltraMonthViewMulti.KeyActionMappings"/> 
        /// collection.
        /// </summary>
        /// <param name="actionCode">Action contained in the <see cref="KeyActionMappings"/> collection.</param>
        /// <param name="shift">Whether the shift key is pressed.</param>
        /// <param name="control">Whether the control key is pressed.</param>
        /// <remarks>
        /// <p class="body">Use the <b>PerformKeyAction</b> method to programatically emulate an action that can be invoked through a 
        /// key mapping.</p>
        /// <p class="body">Invoking <b>PerformKeyAction</b> will raise the appropriate events (e.g. <see cref="UltraMonthViewMulti.BeforePerformAction"/>, 
        /// <see cref="UltraMonthViewMulti.AfterPerformAction"/>), let you programatically execute actions that may otherwise only occur through user interaction.</p>
        /// <p class="body">Note that any action may or may not occur based upon the current state and properties of the control at the time you invoke the method.</p>
        /// </remarks>
        public virtual bool PerformKeyAction( MonthViewMultiAction actionCode, bool shift, bool control )
        {
            // An action is refused before any event is raised when the mappings do not allow it in
            // the current state, for example ScrollNext with no visible months.
            if (!this.KeyActionMappings.IsActionAllowed(actionCode,
                (long)this.CurrentState))
                return false;

            // A cancelled BeforePerformAction skips both the action and AfterPerformAction.
            // Otherwise AfterPerformAction is raised whether or not the action did anything.
            BeforeMonthViewMultiPerformActionEventArgs e = new BeforeMonthViewMultiPerformActionEventArgs(actionCode);
            this.OnBeforePerformAction(e);

            if (e.Cancel)
                return false;

            bool actionPerformed = this.PerformKeyActionHelper(actionCode, shift, control);

            AfterMonthViewMultiPerformActionEventArgs afterEvent = new AfterMonthViewMultiPerformActionEventArgs(actionCode);
            this.OnAfterPerformAction(afterEvent);

            // Only return the result of the action, not the result of the last event.
            return actionPerformed;
        }

        /// <summary>
        /// This maps the public action enum onto the base calendar actions one for one. Unmapped
        /// values return false without doing anything.
        /// </summary>
        private bool PerformKeyActionHelper(MonthViewMultiAction actionCode, bool shift, bool control)
        {
            switch (actionCode)
            {
                case MonthViewMultiAction.FirstVisibleDayKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.FirstVisibleDayKeepSelection, shift, control);

                case MonthViewMultiAction.FirstVisibleDay:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.FirstVisibleDay, shift, control);

                case MonthViewMultiAction.LastVisibleDayKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.LastVisibleDayKeepSelection, shift, control);

                case MonthViewMultiAction.LastVisibleDay:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.LastVisibleDay, shift, control);

                case MonthViewMultiAction.FirstDayOfMonth:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.FirstDayOfMonth, shift, control);

                case MonthViewMultiAction.FirstDayOfMonthKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.FirstDayOfMonthKeepSelection, shift, control);

                case MonthViewMultiAction.LastDayOfMonth:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.LastDayOfMonth, shift, control);

                case MonthViewMultiAction.LastDayOfMonthKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.LastDayOfMonthKeepSelection, shift, control);

                case MonthViewMultiAction.FirstVisibleDayOfWeekKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.FirstVisibleDayOfWeekKeepSelection, shift, control);

                case MonthViewMultiAction.FirstVisibleDayOfWeek:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.FirstVisibleDayOfWeek, shift, control);

                case MonthViewMultiAction.LastVisibleDayOfWeek:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.LastVisibleDayOfWeek, shift, control);

                case MonthViewMultiAction.LastVisibleDayOfWeekKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.LastVisibleDayOfWeekKeepSelection, shift, control);

                case MonthViewMultiAction.PreviousControl:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.PreviousControl, shift, control);

                case MonthViewMultiAction.NextControl:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.NextControl, shift, control);

                case MonthViewMultiAction.PreviousDayKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.PreviousDayKeepSelection, shift, control);

                case MonthViewMultiAction.NextDayKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.NextDayKeepSelection, shift, control);

                case MonthViewMultiAction.PreviousDay:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.PreviousDay, shift, control);

                case MonthViewMultiAction.NextDay:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.NextDay, shift, control);

                case MonthViewMultiAction.SameDayInPreviousWeekKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.SameDayInPreviousWeekKeepSelection, shift, control);

                case MonthViewMultiAction.SameDayInPreviousWeek:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.SameDayInPreviousWeek, shift, control);

                case MonthViewMultiAction.SameDayInNextWeek:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.SameDayInNextWeek, shift, control);

                case MonthViewMultiAction.SameDayInNextWeekKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.SameDayInNextWeekKeepSelection, shift, control);

                case MonthViewMultiAction.ScrollPrevious:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.ScrollPrevious, shift, control);

                case MonthViewMultiAction.ScrollNext:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.ScrollNext, shift, control);

                case MonthViewMultiAction.SameDayInPreviousMonth:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.SameDayInPreviousMonth, shift, control);

                case MonthViewMultiAction.SameDayInPreviousMonthKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.SameDayInPreviousMonthKeepSelection, shift, control);

                case MonthViewMultiAction.SameDayInNextMonth:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.SameDayInNextMonth, shift, control);

                case MonthViewMultiAction.SameDayInNextMonthKeepSelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.SameDayInNextMonthKeepSelection, shift, control);

                case MonthViewMultiAction.CloseMonthPopup:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.CloseMonthPopup, shift, control);

                case MonthViewMultiAction.ToggleDaySelection:
                    return this.PerformCalendarAction(UltraMonthViewMultiBase.MonthCalendarAction.ToggleDaySelection, shift, control);

                default:
                    return false;
            }
        }
		#endregion //PerformAction

		#region EnsureVisible
		/// <summary>
		/// Ensures that the given month is visible.
		/// </summary>
		/// <param name="month"></param>
		/// <remarks>
		/// <p class="body">Use this method to make sure that a specific month is made visible.</p>
		/// </remarks>
		public virtual void EnsureVisible( Month month )
		{
			this.InternalEnsureVisible( month );
		}
		#endregion //EnsureVisible

        #region GetMonthFromPoint
        /// <summary>
        /// Returns the month corresponding to the specified client coordinate in the UltraMonthViewMulti control. 
        /// </summary>
        /// <param name="x">The x-coordinate of the pixel to look at.</param>
        /// <param name="y">The y-coordinate of the pixel to look at.</param>
        public VisibleMonth GetMonthFromPoint( int x, int y )
        {
            return this.GetMonthFromPoint( new Point( x, y ) );
        }

        /// <summary>
        /// Returns the month corresponding to the specified client point in the UltraMonthViewMulti control. 
        /// </summary>
        /// <param name="point">The client location to look at.</param>
        public VisibleMonth GetMonthFromPoint( Point point )
        {
            VisibleMonth visibleMonth = null;

            UIElement element = this.ControlUIElement.ElementFromPoint( point );

            if ( null != element )
            {
                object context = element.GetContext( typeof( VisibleMonth ), true );

                visibleMonth = context as VisibleMonth;
            }
                    
            return visibleMonth;
        }
        #endregion //GetMonthFromPoint

        #endregion // Public Methods

        #region Base Overrides

        #region OnEndInit
        /// <summary>
		/// Called when a control's <see cref="System.ComponentModel.ISupportInitialize.EndInit"/> is called.
		/// </summary>
		protected override void OnEndInit( )
		{
			base.OnEndInit( );
			if ( this.ResizeMode == ResizeMode.SizeToCalendar )
				this.AdjustSizeIfPossible( );

            // The BackColor from the appearance is applied again after loading, because it is not
            // stored when it matches the parent container's color.
            if (this.HasAppearance)
            {
                // The color is not persisted if it is the same as the parent container's,
                // so it needs to be set here.
                this.BackColor = this.Appearance.BackColor;
            }
		}
		#endregion //OnEndInit

		#region Events

		#region BeforeDisplayDayToolTip
        /// <summary>
		/// Occurs when when the control is about to display a ToolTip for a specific day.
		/// </summary>
		[LocalizedDescription("LD_UltraMonthViewMulti_E_BeforeDisplayDayToolTip")]
		public event BeforeDisplayDayToolTipEventHandler BeforeDisplayDayToolTip
		{
			add	{ base.Events.AddHandler( EVENT_BEFOREDISPLAYDAYTOOLTIP, value ); }
			remove { base.Events.RemoveHandler( EVENT_BEFOREDISPLAYDAYTOOLTIP, value ); }
		}
		#endregion // BeforeDisplayDayToolTip

		#region BeforeMonthScroll
        /// <summary>
		/// Occurs right before a month is scrolled in or out of view.
		/// </summary>
		[LocalizedDescription("LD_UltraMonthViewMulti_E_BeforeMonthScroll")]
		public event BeforeMonthScrollEventHandler BeforeMonthScroll
		{
			add	{ base.Events.AddHandler( EVENT_BEFOREMONTHSCROLL, value ); }
			remove { base.Events.RemoveHandler( EVENT_BEFOREMONTHSCROLL, value ); }
		}
		#endregion // BeforeMonthScroll

		#region AfterMonthScroll
        /// <summary>
		/// Occurs right after a month has been scrolled in or out of view.
		/// </summary>
		[LocalizedDescription("LD_UltraMonthViewMulti_E_AfterMonthScroll")]
		public event EventHandler AfterMonthScroll
		{
			add { this.Events.AddHandler( EVENT_AFTERMONTHSCROLL, value); }
			remove { this.Events.RemoveHandler( EVENT_AFTERMONTHSCROLL, value); }
		}
		#endregion // AfterMonthScroll

		#region VisibleMonthsChanged
        /// <summary>
		/// Occurs when the visible months collection changes.
		/// </summary>
		[LocalizedDescription("LD_UltraMonthViewMulti_E_VisibleMonthsChanged")]
		public event EventHandler VisibleMonthsChanged
		{
			add { this.Events.AddHandler( EVENT_VISIBLEMONTHSCHANGED, value); }
			remove { this.Events.RemoveHandler( EVENT_VISIBLEMONTHSCHANGED, value); }
		}
		#endregion // VisibleMonthsChanged

		#region BeforeDisplayMonthPopup
        /// <summary>
		/// Occurs when when the control is about to display the MonthPopup to the user.
		/// </summary>
		[LocalizedDescription("LD_UltraMonthViewMulti_E_BeforeDisplayMonthPopup")]
		public event BeforeDisplayMonthPopupEventHandler BeforeDisplayMonthPopup
		{
			add	{ base.Events.AddHandler( EVENT_BEFOREDISPLAYMONTHPOPUP, value ); }
			remove { base.Events.RemoveHandler( EVENT_BEFOREDISPLAYMONTHPOPUP, value ); }
		}

		#endregion // BeforeDisplayMonthPopup

		#region AfterDisplayMonthPopup
        /// <summary>
        /// Occurs when the MonthPopup has been displayed.
        /// </summary>
		[LocalizedDescription("LD_UltraMonthViewMulti_E_AfterDisplayMonthPopup")]
		public event AfterDisplayMonthPopupEventHandler AfterDisplayMonthPopup
		{
			add	{ base.Events.AddHandler( EVENT_AFTERDISPLAYMONTHPOPUP, value ); }
			remove { base.Events.RemoveHandler( EVENT_AFTERDISPLAYMONTHPOPUP, value ); }
		}

		#endregion // AfterDisplayMonthPopup

		#region BeforeDisplayContextMenu

        /// <summary>
        /// Occurs when when a context menu is about to be displayed to the user.
        /// </summary>
		/// <remarks>This is no longer invoked.</remarks>
		[Obsolete("This event is no longer being invoked and will be removed in a future version of control.", false)]
		[LocalizedDescription("LD_UltraMonthViewMulti_E_BeforeDisplayContextMenu")]
		public event CancelableUIElementEventHandler BeforeDisplayContextMenu;
		#endregion // BeforeDisplayContextMenu

		#region AfterDisplayContextMenu
        /// <summary>
        /// Occurs when when a context menu has displayed to the user.
        /// </summary>
		/// <remarks>This is no longer invoked.</remarks>
		[Obsolete("This event is no longer being invoked and will be removed in a future version of control.", false)]
		[LocalizedDescription("LD_UltraMonthViewMulti_E_AfterDisplayContextMenu")]
		public event UIElementEventHandler AfterDisplayContextMenu;
		#endregion // AfterDisplayContextMenu

		#region OnAfterPerformAction/OnBeforePerformAction
        /// <summary>
        /// Occurs right after the <see cref="PerformKeyAction"/> or <see cref="PerformAction(MonthViewMultiAction)"/> method is invoked.
        /// </summary>
        /// <remarks>
        /// <p class="body">Use the <b>AfterPerformAction</b> event to monitor when an action has been taken.</p>
        /// <p class="note"><b>Note:</b> The sequence of events is the following:
        /// <ol>
        /// <li>The <b>BeforePerformAction</b> event is invoked</li>
        /// <li>If the <b>BeforePerformAction</b> event is not cancelled, then the action will occur</li>
        /// <li>The <b>AfterPerformAction</b> event is invoked.</li>
        /// </ol>
        /// </p>
        /// <p class="note"><b>Note:</b> The ID of the action is accessible in the <see cref="AfterMonthViewMultiPerformActionEventArgs"/>.</p>
        /// </remarks>
		[LocalizedDescription("LD_UltraMonthViewMulti_E_AfterPerformAction")]
		public event AfterMonthViewMultiPerformActionEventHandler AfterPerformAction
		{
			add	{ base.Events.AddHandler( EVENT_AFTERPERFORMACTION, value ); }
			remove { base.Events.RemoveHandler( EVENT_AFTERPERFORMACTION, value ); }
		}

        /// <summary>
        /// Occurs when the <see cref="PerformKeyAction"/> or <see cref="PerformAction(MonthViewMultiAction)"/> method is invoked.
        /// </summary>
        /// <remarks>
        /// <p class="body">Use the <b>BeforePerformAction</b> event to monitor when an action is taken. For instance you can use this event to
        /// notify the user of some sort of warning giving him a chance to cancel the action.</p>
        /// <p class="note"><b>Note:</b> The sequence of events is the following:
        /// <ol>
        /// <li>The <b>BeforePerformAction</b> event is invoked</li>
        /// <li>If the <b>BeforePerformAction</b> event is not cancelled, then the action will occur</li>
        /// <li>The <b>AfterPerformAction</b> event is invoked.</li>
        /// </ol>
        /// </p>
        /// <p class="note"><b>Note:</b> The ID of the action is accessible in the <see cref="BeforeMonthViewMultiPerformActionEventArgs"/>.</p>
        /// </remarks>
		[LocalizedDescription("LD_UltraMonthViewMulti_E_BeforePerformAction")]
		public event BeforeMonthViewMultiPerformActionEventHandler BeforePerformAction
		{
			add	{ base.Events.AddHandler( EVENT_BEFOREPERFORMACTION, value ); }
			remove { base.Events.RemoveHandler( EVENT_BEFOREPERFORMACTION, value ); }
		}
		#endregion // OnAfterPerformAction/OnBeforePerformAction

		#region Event On Methods

		#region OnBeforeDisplayDayToolTip
		/// <summary>
		/// Invokes the BeforeDisplayDayToolTip event. This notifies the user before a ToolTip will be displayed for the user for a specific day.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		/// <seealso cref="BeforeDisplayDayToolTip"/>
		protected override void OnBeforeDisplayDayToolTip( DayToolTipEventArgs e )
		{
			// Each On method returns early when no handler exists or the EventManager blocks the
			// event. The in-progress count is raised around the handler call and always lowered in
			// finally, so InProgress checks stay correct even if the handler throws.
			BeforeDisplayDayToolTipEventHandler eh = (BeforeDisplayDayToolTipEventHandler)base.Events[EVENT_BEFOREDISPLAYDAYTOOLTIP];
			if ( eh == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.BeforeDisplayDayToolTip) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.BeforeDisplayDayToolTip);

			try
			{
				eh( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.BeforeDisplayDayToolTip);
			}
		}
		#endregion // OnBeforeDisplayDayToolTip

		#region OnBeforeMonthScroll
		/// <summary>
		/// Invokes the BeforeMonthScroll event. This notifies the user right before a month is scrolled into and out of view.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		/// <seealso cref="BeforeMonthScroll"/>
		/// <seealso cref="BeforeMonthScrollEventArgs"/>
		protected override void OnBeforeMonthScroll( BeforeMonthScrollEventArgs e )
		{
			BeforeMonthScrollEventHandler eh = (BeforeMonthScrollEventHandler)base.Events[EVENT_BEFOREMONTHSCROLL];
			if ( eh == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.BeforeMonthScroll) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.BeforeMonthScroll);

			try
			{
				eh( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.BeforeMonthScroll);
			}
		}
		#endregion // OnBeforeMonthScroll

		#region OnAfterMonthScroll
		/// <summary>
		/// Invokes the AfterMonthScroll event. This notifies the user right after a month has been scrolled into and out of view.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		/// <seealso cref="AfterMonthScroll"/>
		protected override void OnAfterMonthScroll( EventArgs e )
		{
			EventHandler eh = (EventHandler)base.Events[EVENT_AFTERMONTHSCROLL];
			if ( eh == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.AfterMonthScroll) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.AfterMonthScroll);

			try
			{
				eh( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.AfterMonthScroll);
			}
		}
		#endregion // OnAfterMonthScroll

		#region OnVisibleMonthsChanged
		/// <summary>
		/// Invokes the VisibleMonthsChanged event. This notifies the user when the visible months collection changes.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		/// <seealso cref="VisibleMonthsChanged"/>
		protected override void OnVisibleMonthsChanged( EventArgs e )
		{
			// We only want to fire this event if we have been created, otherwise they may 
			// manipulate an associated control whose handle doesn't yet exist.
			if ( !this.Created )
				return;

			EventHandler eh = (EventHandler)base.Events[EVENT_VISIBLEMONTHSCHANGED];
			if ( eh == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.VisibleMonthsChanged) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.VisibleMonthsChanged);

			try
			{
				eh( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.VisibleMonthsChanged);
			}
		}
		#endregion // OnVisibleMonthsChanged

		#region OnBeforeDisplayMonthPopup
		/// <summary>
		/// Invokes the BeforeDisplayMonthPopup event. This notifies the user when the MonthPopup is about to be displayed to the user.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		/// <seealso cref="BeforeDisplayMonthPopup"/>
		/// <seealso cref="BeforeDisplayMonthPopupEventArgs"/>
		protected override void OnBeforeDisplayMonthPopup( BeforeDisplayMonthPopupEventArgs e )
		{
			BeforeDisplayMonthPopupEventHandler eh = (BeforeDisplayMonthPopupEventHandler)base.Events[EVENT_BEFOREDISPLAYMONTHPOPUP];
			if ( eh == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.BeforeDisplayMonthPopup) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.BeforeDisplayMonthPopup);

			try
			{
				eh( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.BeforeDisplayMonthPopup);
			}
		}
		#endregion // OnBeforeDisplayMonthPopup

		#region OnAfterDisplayMonthPopup
		/// <summary>
		/// Invokes the AfterDisplayMonthPopup event. This notifies the user when the MonthPopup has been displayed.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		/// <seealso cref="AfterDisplayMonthPopup"/>
		/// <seealso cref="AfterDisplayMonthPopupEventArgs"/>
		protected override void OnAfterDisplayMonthPopup( AfterDisplayMonthPopupEventArgs e )
		{
			AfterDisplayMonthPopupEventHandler eh = (AfterDisplayMonthPopupEventHandler)base.Events[EVENT_AFTERDISPLAYMONTHPOPUP];
			if ( eh == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.AfterDisplayMonthPopup) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.AfterDisplayMonthPopup);

			try
			{
				eh( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.AfterDisplayMonthPopup);
			}
		}
		#endregion // OnAfterDisplayMonthPopup

		#region OnBeforeDisplayContextMenu
		/// <summary>
		/// Invokes the BeforeDisplayContextMenu event. This notifies the user when a context menu is about to be displayed for the user.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		/// <seealso cref="BeforeDisplayContextMenu"/>
		/// <seealso cref="CancelableUIElementEventArgs"/>
		[Obsolete("The Before and AfterDisplayContextMenu events are no longer being invoked and will be removed in a future version of control.", false)]
		protected virtual void OnBeforeDisplayContextMenu( CancelableUIElementEventArgs e )
		{
			if ( this.BeforeDisplayContextMenu == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.BeforeDisplayContextMenu) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.BeforeDisplayContextMenu);

			try
			{
				BeforeDisplayContextMenu( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.BeforeDisplayContextMenu);
			}
		}
		#endregion // OnBeforeDisplayContextMenu

		#region OnAfterDisplayContextMenu
		/// <summary>
		/// Invokes the AfterDisplayContextMenu event. This notifies the user when a context menu has been displayed for the user.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		/// <seealso cref="AfterDisplayContextMenu"/>
		[Obsolete("The Before and AfterDisplayContextMenu events are no longer being invoked and will be removed in a future version of control.", false)]
		protected virtual void OnAfterDisplayContextMenu( UIElementEventArgs e )
		{
			if ( this.AfterDisplayContextMenu == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.AfterDisplayContextMenu) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.AfterDisplayContextMenu);

			try
			{
				AfterDisplayContextMenu( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.AfterDisplayContextMenu);
			}
		}
		#endregion // OnAfterDisplayContextMenu

		#region OnAfterPerformAction/OnBeforePerformAction
        /// <summary>
        /// Invokes the AfterPerformAction event. This notifies the user right after the <see cref="PerformKeyAction"/> or <see cref="PerformAction(MonthViewMultiAction)"/> method is invoked.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        /// <seealso cref="AfterPerformAction"/>
        /// <seealso cref="AfterMonthViewMultiPerformActionEventArgs"/>
		protected virtual void OnAfterPerformAction(AfterMonthViewMultiPerformActionEventArgs e)
		{
			// A null argument is refused before any handler is checked, so the error appears even
			// when no handler is attached.
			if ( e == null )
				throw new ArgumentNullException( Shared.SR.GetString("LE_ArgumentNullException_59" ) );

			AfterMonthViewMultiPerformActionEventHandler eh = (AfterMonthViewMultiPerformActionEventHandler)base.Events[EVENT_AFTERPERFORMACTION];
			if ( eh == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.AfterPerformAction) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.AfterPerformAction);

			try
			{
				eh( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.AfterPerformAction);
			}
		}

        /// <summary>
        /// Invokes the BeforePerformAction event. This notifies the user when the <see cref="PerformKeyAction"/> or <see cref="PerformAction(MonthViewMultiAction)"/> method is invoked.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        /// <seealso cref="BeforePerformAction"/>
        /// <seealso cref="BeforeMonthViewMultiPerformActionEventArgs"/>
        protected virtual void OnBeforePerformAction(BeforeMonthViewMultiPerformActionEventArgs e)
		{
			if ( e == null )
				throw new ArgumentNullException( Shared.SR.GetString("LE_ArgumentNullException_59" ) );

			BeforeMonthViewMultiPerformActionEventHandler eh = (BeforeMonthViewMultiPerformActionEventHandler)base.Events[EVENT_BEFOREPERFORMACTION];
			if ( eh == null )
				return;

			if ( !this.EventManager.CanFireEvent(MonthViewMultiEventIds.BeforePerformAction) )
				return;

			this.EventManager.IncrementInProgress(MonthViewMultiEventIds.BeforePerformAction);

			try
			{
				eh( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(MonthViewMultiEventIds.BeforePerformAction);
			}
		}
		#endregion // OnAfterPerformAction/OnBeforePerformAction
		#endregion // Event On Methods

		#endregion // Events

		#region IsInputKey

		/// <summary>
		/// Overriden. See <see cref="Control.IsInputKey"/> for more information.
		/// </summary>
		/// <remarks>
		/// The control overrides this method to insure that the control receives the cursor keys
		/// so it can do internal navigation.
		/// </remarks>
		protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
		{
			// return true for the keys the control processes
			if ( (keyData & Keys.Right) == Keys.Right 
				|| (keyData & Keys.Left) == Keys.Left 
				|| (keyData & Keys.Up) == Keys.Up 
				|| (keyData & Keys.Down) == Keys.Down 
				|| (keyData & Keys.Escape) == Keys.Escape 
				|| (keyData & Keys.Tab) == Keys.Tab 
				)
				return true;
			else
				return base.IsInputKey (keyData);
		}
		#endregion // IsInputKey

		#region SetBoundsCore
		/// <summary>
		/// Overriden. Adjusts the control's size to best fit the calendar.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="specified"></param>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// Only a size request in SizeToCalendar mode outside initialization is rewritten. The
			// requested width and height pick how many month columns and rows fit, and the control
			// is then snapped to the exact size those months need.
			if (!this.IsInitializing &&
				this.ResizeMode == ResizeMode.SizeToCalendar &&
				((specified & BoundsSpecified.Size) == BoundsSpecified.Size ||
				(specified & BoundsSpecified.Width) == BoundsSpecified.Width ||
				(specified & BoundsSpecified.Height) == BoundsSpecified.Height ||
				specified == BoundsSpecified.None))
			{
				// Before the handle exists the metrics may not have been calculated yet, so they
				// are computed here before GetMaxMonthSize relies on them.
				if (!this.Created)
					this.MetricsChanged();

				int columns, rows;
				// This finds how many months fit in the requested box. For example, a request wide
				// enough for 2.6 months yields 2 columns, and the final width becomes the width
				// needed for exactly 2 columns.
				Size maxMonthSize = this.MonthSizeInfo.GetMaxMonthSize(width, height, out columns, out rows);
				// It is possible to arrive here with a negative number of columns or rows.
				Size newMinSize = new Size(Math.Max(columns, 1), Math.Max(rows, 1));

				Size oldMinSize = this.MonthDimensionsResolved;

				bool setMinSize = true;
				Size potentialSize = this.GetControlSize(oldMinSize.Width, oldMinSize.Height);
				int deltaWidth = potentialSize.Width - width;
				int deltaHeight = potentialSize.Height - height;

				// In the designer, a request that falls short of the current month grid by 1 to 10
				// pixels on either axis keeps the current size. Small drag jitter then does not
				// drop a whole column or row.
				if (this.DesignMode && ((deltaWidth <= 10 && deltaWidth > 0) || (deltaHeight <= 10 && deltaHeight > 0)))
					setMinSize = false;

				if (setMinSize)
				{
					// The new dimensions must be stored and the metrics recalculated before
					// SizeToShowAllMonths is read, or the snapped size would still reflect the old
					// grid.
					this.ResetMonthDimensions(newMinSize);
					this.MetricsChanged();

					Size sizeToShowAllMonths = this.MonthSizeInfo.SizeToShowAllMonths;

					// SizeToShowAllMonths is scaled by ZoomFactor before it replaces the requested
					// bounds, so the snapped size agrees with the zoomed layout.
					sizeToShowAllMonths.Width = Utilities.GetZoomedValue(sizeToShowAllMonths.Width, this.ZoomFactor, false);
					sizeToShowAllMonths.Height = Utilities.GetZoomedValue(sizeToShowAllMonths.Height, this.ZoomFactor, false);

					width = sizeToShowAllMonths.Width;
					height = sizeToShowAllMonths.Height;
				}
				else
				{
					// When the dimensions are kept, the current size is passed on unchanged and
					// the designer's small adjustment is ignored.
					width = this.Size.Width;
					height = this.Size.Height;
				}
			}

			base.SetBoundsCore(x, y, width, height, specified);		
		}
		#endregion // SetBoundsCore

		#region OnFontChanged
		/// <summary>
		/// Overridden. Adjusts the sizing of the control per the needs of the calendar.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFontChanged(System.EventArgs e)
		{
			base.OnFontChanged (e);
			this.MetricsChanged();
			this.AdjustSizeIfPossible();
		}
		#endregion // OnFontChanged

		#region OnPaint
		/// <summary>
		/// Overridden. Clears the pending paint flag and notifies accessibility clients of a reorder if needed.
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			// Painting clears the pending flag that the selection change logic uses to decide
			// whether to force an Update.
			this.paintPending = false;
			base.OnPaint (pe);

            // A reorder notice is sent to accessibility clients once, on the first paint after it
            // was requested, when the rebuilt elements exist.
            if (this.AccessibilityNotifyReorder)
            {
                this.AccessibilityNotifyClientsInternal(System.Windows.Forms.AccessibleEvents.Reorder, -1);
                this.AccessibilityNotifyReorder = false;
            }
		}
		#endregion // OnPaint

		#region OnResize
		/// <summary>
		/// Overridden. Calculates new metrics.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			this.MetricsChanged();
		}
		#endregion // OnResize

		#region Text
		/// <summary>
		/// Gets/sets the text of the control.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override string Text
		{
			get
			{
				return base.Text;
			}

			set
			{
				base.Text = value;
			}
		}
		#endregion //Text

		#region OnRightToLeftChanged
		/// <summary>
		/// Invoked when the RightToLeft property has changed.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnRightToLeftChanged(EventArgs e)
		{
			base.OnRightToLeftChanged (e);
			this.ControlUIElement.DirtyChildElements();			
		}
		#endregion //OnRightToLeftChanged

        #region OnMouseWheel
        /// <summary>
        /// Overridden. Scrolls the months when the mouse wheel is turned.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // don't let the base scroll bar handle this.
            HandledMouseEventArgs he = e as HandledMouseEventArgs;

            // The handled flag is set so the same wheel turn is not also processed by a container,
            // and input that was already handled is ignored.
            if (he != null)
            {
                if (he.Handled)
                    return;

                he.Handled = true;
            }

            // Wheel up scrolls toward earlier months and wheel down toward later months, as the
            // left and right scroll buttons do.
            System.Windows.Forms.ScrollButton scrollButton = e.Delta > 0 ? System.Windows.Forms.ScrollButton.Left : System.Windows.Forms.ScrollButton.Right;

            this.ScrollMonths(scrollButton);
        }
        #endregion //OnMouseWheel	

        #region OnGotFocus
        /// <summary>
		/// Overridden. See <see cref="Control.OnGotFocus"/> for more information.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
            this.AccessibilityNotifyClientsInternal(System.Windows.Forms.AccessibleEvents.Focus, 0);
        }
		#endregion // OnGotFocus

		#region CreateAccessibilityInstance
		/// <summary>
		/// Called to give the control an opportunity to create an object that implements AccessibleObject. Overridden in UltraMonthViewMulti to return an accessible object.
		/// </summary>
		/// <returns>An AccessibleObject.</returns>
		protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance()
		{
			return new MonthViewMultiAccessibleObject( this );
		}

		/// <summary>
		/// The UltraMonthViewMulti accessibility object.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Accessibility 'objects' can be thought of as a conduit of sorts into a given control that 
		/// access this control's state, properties, children, etc to a consumer or client.  The 
		/// MonthViewMulti accessibility object acts as synchronous 'bridge' into the UIElement for each 
		/// item added.  The MetricsChanged and DirtyChildElements have impact here.  If any of the MonthViewMulti's metrics
		/// are changed (which results in a MetricsChanged) then each child UIElement is re-initalized,
		/// which effectively invalidates any accessibility children that may have been created and cached
		/// by an external application.  If the MonthViewMulti performs an internal 'DirtyChildElements', any
		/// cached accessibility info will need to be refreshed the next time it's called.  This is not
		/// something that is a product of the accessibility, but rater of the updating/modification of the
		/// MonthViewMulti itself.
		/// </p>
		/// <p class="body">
		/// All children accessed through this object are the 'cached info' approach, whereby the
		/// accessibility child is cached and used if possible.  To access the child's containers, or 
		/// to call any Hit, Navigate, etc. methods, interrogate the UIElement.
		/// </p>
		/// </remarks>
        protected class MonthViewMultiAccessibleObject : UltraControlAccessibleObject
        {
            UltraMonthViewMulti monthViewMulti;
            
			/// <summary>
			/// Creates a new instance of the MonthViewMulti accessibility object.
			/// </summary>
			/// <param name="monthViewMulti">An <see cref="UltraMonthViewMulti"/> associated with the object.</param>
			public MonthViewMultiAccessibleObject( UltraMonthViewMulti monthViewMulti ) : base( monthViewMulti )
            {
                this.monthViewMulti = monthViewMulti;
            }

            /// <summary>
            /// Returns the bounds for the month view.
            /// </summary>
            public override Rectangle Bounds
            {
                get
                {
                    return base.Bounds;
                }
            }

            /// <summary>
            /// Returns the child instance of the month scroll button based on the index passed in.  The caller is 
            /// responsible for caching this accessibility object.  The next time this is called, the desired child 
            /// based on the index passed in may be a different item than it was the last time it was called.  
            /// Therefore, the caller should utilize <see cref="GetChildCount"/> for iterative/enumeration.
            /// </summary>
            /// <returns>The child based on the product of the index accessed.</returns>
            public override System.Windows.Forms.AccessibleObject GetChild( int index )
            {
                // Child 0 is the active day, or this object when no active day is accessible and
                // the control has focus. The scroll buttons follow, then one child for each
                // visible month.
                int childCount = this.GetChildCount();

                if ( index < 0 || index >= childCount )
                    return null;

                if ( index == 0 )
                {
                    System.Windows.Forms.AccessibleObject result = null;
                    result = this.MonthViewMulti.ActiveDayAccessibleObject;

                    if ( result == null )
                    {
                        if ( this.monthViewMulti.Focused )
                            result = this;
                    }

                    return result;
                }

                //  Get the scroll button UI elements.
                MonthViewMultiScrollButtonUIElementBase[] buttons = this.MonthViewMulti.ScrollButtons;

                if (buttons != null && buttons.Length > 0 )
                {
                    MonthViewMultiScrollButtonUIElementBase button = null;

                    if ( index >= 1 && index <= buttons.Length)
                        button = buttons[index - 1];

                    if (button != null)
                        return button.AccessibilityInstance;

                    // The active day slot and the scroll buttons are subtracted so that month
                    // indexes start at 0.
                    index -= buttons.Length + 1;
                }
                else
                {
                    --index;
                }

                int visibleMonths = this.MonthViewMulti.VisibleMonths.Count;

                //  Make sure the appropriate visible month exists.
                if ( index < visibleMonths )
                {
                    VisibleMonth month = this.MonthViewMulti.VisibleMonths[ index ];

                    if ( month != null )
                        return month.AccessibilityObject;
                }

                return null;
            }

            /// <summary>
            /// Returns the number of children of the month view.  This value is based on the number of month scroll button
            /// UI elements found and clones of visible months.  
            /// </summary>
            /// <returns>An integer.</returns>
            /// <remarks>
            /// <p class="body">
            /// Child object count is 1 (for the active day) plus the number of children of the MonthScrollButton(s) (number of
            /// month/year scroll buttons visible (either 2 or 0)) plus the number of monthly clones.
            /// This should return the same item count as the UIElement which is interrogating the element.
            /// </p>
            /// </remarks>
            public override int GetChildCount()
            {
                //  We need to determine if there are any month scroll buttons.
                int monthScrollButtons = this.MonthViewMulti.MonthScrollButtonsVisibleResolved ? 2 : 0;

                //  We need to determine if year scroll buttons exist.	
                int yearScrollButtons = this.MonthViewMulti.YearScrollButtonsVisibleResolved ? 2 : 0;

                // Month and year scroll buttons are each counted as a pair when visible. With 3
                // visible months and only month buttons, the count is 1 + 2 + 3 = 6.
                int totalScrollButtons = monthScrollButtons + yearScrollButtons;

                //  Determine the overall child count.	
                int childCount = this.MonthViewMulti.VisibleMonths.Count + totalScrollButtons;

                //  Add one for the active day.
                ++childCount;

                return childCount;
            }

            /// <summary>
            /// Returns the AccessibleObject which currently has focus.  This will either be the current month view instance (self), or the 
            /// accessible object associated with the active day within the calendar.
            /// </summary>
            /// <returns>
            /// An accessible object (probably an AccessibleCalendarDay if something is selected and this control is in view, or the MonthViewMulti)
            /// </returns>
            public override System.Windows.Forms.AccessibleObject GetFocused()
            {
                System.Windows.Forms.AccessibleObject result = null;

                if ( this.monthViewMulti.Focused )
                    result = this;
                else
                    result = this.GetSelected();

                return result;
            }

            /// <summary>
            /// Returns the AccessibleObject of the active day, if it is fully visible.
            /// </summary>
            /// <returns>An accessible object for the active day, or null.</returns>
            public override System.Windows.Forms.AccessibleObject GetSelected()
            {
                System.Windows.Forms.AccessibleObject result = null;

                UltraCalendarInfo info = this.MonthViewMulti.CalendarInfo;

                if ( info == null )
                    return null;

                if (  info.ActiveDay != null )
                {
                    Infragistics.Win.UltraWinSchedule.MonthViewMulti.DayUIElement dayUIElement = this.MonthViewMulti.controlUIElement.GetDescendant( typeof( Infragistics.Win.UltraWinSchedule.MonthViewMulti.DayUIElement ), info.ActiveDay ) as Infragistics.Win.UltraWinSchedule.MonthViewMulti.DayUIElement;

                    //  Make sure a day UI element exists and that the UI element is actually visible.
                    if ( dayUIElement != null && dayUIElement.IsFullyVisible )
                        result = dayUIElement.AccessibilityInstance;
                }   

                return result;
            }

            /// <summary>
            /// Hit testing for a given point in the MonthViewMulti.
            /// </summary>
            /// <param name="x">The x-coordinate hit.</param>
            /// <param name="y">The y-coordinate hit.</param>
            /// <returns>The accessible object that was hit at the given point.</returns>
            public override System.Windows.Forms.AccessibleObject HitTest( int x, int y )
            {
                System.Windows.Forms.AccessibleObject result = base.HitTest( x, y );

                // The base hit test is used when it lands on a child. Only a hit on the control
                // itself goes down to the element tree.
                if ( result != this )
                    return result;

                UIElement element = this.MonthViewMulti.UIElement;
                
                if ( element == null )
                    return null;

                return element.HitTest( x, y );
            }

            /// <summary>
            /// Navigation image, calendars, column and grid elements.
            /// </summary>
            /// <param name="navdir">The AccessibleNavigation enum to indicate how to navigate in the UIElement hierarchy.</param>
            /// <returns>The accessible object which is associated with the result of navigation from this element based on the passed in enum.</returns>
            public override System.Windows.Forms.AccessibleObject Navigate( System.Windows.Forms.AccessibleNavigation navdir )
            {
                switch ( navdir )
                {
                    // FirstChild skips index 0, the active day slot, and returns the first scroll
                    // button or month.
                    case System.Windows.Forms.AccessibleNavigation.FirstChild:
                        //  A user experience enhancement requires focus to move to the first 'child'/element within this element 
                        //  instead of the actual host control's first child.
                        return this.GetChild( 1 );

                    default:
                        return base.Navigate( navdir );
                }
            }

            /// <summary>
            /// Gets/sets the AccessibleRole of the current item.  By default, this role is <see cref="System.Windows.Forms.AccessibleRole.Table"/>, unless
            /// the consuming application changes it.
            /// </summary>
            public override System.Windows.Forms.AccessibleRole Role
            {
                get
                {
                    // A role set by the application wins, and Table is used only when the role is
                    // left at Default.
                    if ( this.monthViewMulti.AccessibleRole != System.Windows.Forms.AccessibleRole.Default )
                        return base.Role;

                    return System.Windows.Forms.AccessibleRole.Table;
                }
            }

            /// <summary>
            /// Returns the <see cref="System.Windows.Forms.AccessibleStates"/> item containing the various states of this month view element.
            /// </summary>
            public override System.Windows.Forms.AccessibleStates State
            {
                get
                {
                    System.Windows.Forms.AccessibleStates state = System.Windows.Forms.AccessibleStates.None;
                    UltraMonthViewMulti calendar = this.MonthViewMulti;

                    // A disabled control reports only Unavailable, with no focus or visibility
                    // states. Offscreen is added for empty bounds in every case.
                    if ( !calendar.Enabled )
                        state |= System.Windows.Forms.AccessibleStates.Unavailable;
                    else
                    {
                        if ( calendar.Visible )
                        {
                            if ( calendar.AllowFocus && calendar.CanFocus )
                                state |= System.Windows.Forms.AccessibleStates.Focusable;

                            if ( calendar.Focused )
                                state |= System.Windows.Forms.AccessibleStates.Focused;
                        }
                        else
                            state |= System.Windows.Forms.AccessibleStates.Invisible;
                    }

                    if ( this.Bounds.IsEmpty )
                        state |= System.Windows.Forms.AccessibleStates.Offscreen;

                    return state;
                }
            }

            /// <summary>
            /// Returns (or sets) the accessible name for description of the month view.  By default, if 
            /// there is no name specified, it will return the name of the control this accessible object is based 
            /// upon.
            /// </summary>
            public override string Name
            {
                get
                {
                    string name = base.Name;

                    // With no accessible name set, the control's Name is used.
                    return ( name != null ) ? name : this.MonthViewMulti.Name;
                }
                set
                {
                    base.Name = value;
                    return;
                }
            }

            /// <summary>
            /// Gets the <see cref="UltraMonthViewMulti"/> associated with this accessibility object.
            /// </summary>
            internal UltraMonthViewMulti MonthViewMulti
            {
                get
                {
                    return this.monthViewMulti;
                }
            }
        }
		#endregion //CreateAccessibilityInstance

		#region CreateComponentRole
		/// <summary>
		/// Creates a ControlUI role object for this control.
		/// </summary>
		/// <returns>ControlUI role object.</returns>
        protected override Win.AppStyling.ComponentRole CreateComponentRole()
		{
			return new UltraMonthViewMultiRole(this);
		}
		#endregion //CreateComponentRole

		#region OnApplicationStyleChanged
		/// <summary>
		/// Called when the application style has changed.
		/// </summary>
		internal protected override void OnApplicationStyleChanged()
		{
			this.MetricsChanged();
			this.AdjustSizeIfPossible();

			base.OnApplicationStyleChanged ();
		}
		#endregion //OnApplicationStyleChanged

		#region ControlAreaRole
		/// <summary>
		/// Returns the role that represents the main area of this control.
		/// </summary>
		internal protected override UIRole ControlAreaRole
		{
			get
			{
				UltraMonthViewMultiRole baseRole = this.ComponentRole as UltraMonthViewMultiRole;
				return baseRole.GetRole( MonthViewMultiApplicationStylingRole.MonthViewMultiControlArea );
			}
		}
		#endregion //ControlAreaRole

		#endregion // Base Overrides 

		#region Gesture Members

		#region ConvertItemsToScrollUnits
		int IGestureConsumer.ConvertItemsToScrollUnits( UIElement containerElement, System.Windows.Forms.Orientation orientation, int items )
		{
			// An item is already one scroll unit here, so the count is returned unchanged.
			return items;
		}
		#endregion //ConvertItemsToScrollUnits

		#region ConvertPixelsToScrollUnits
		int IGestureConsumer.ConvertPixelsToScrollUnits( UIElement containerElement, System.Windows.Forms.Orientation orientation, int pixels )
		{
			// If the container element is null, the mouse wheel is being scrolled somewhere
			// outside the month areas.
			if ( containerElement == null )
				return pixels;

			// One scroll unit is a fifth of the month area along the pan axis. For example, a 300
			// px high area gives 60 px per unit, so 150 px converts to 2 units.
			int scrollPixels = 1;

			// Get the month element.
			MonthAreaUIElement monthElement = containerElement.GetAncestor( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;
			if ( monthElement != null )
			{
				// One unit is 1/5 of a screen.
				if ( orientation == System.Windows.Forms.Orientation.Vertical )
				{
					scrollPixels = monthElement.Rect.Height / 5;
				}
				else
				{
					scrollPixels = monthElement.Rect.Width / 5;
				}
			}

			return pixels / scrollPixels;
		}
		#endregion //ConvertPixelsToScrollUnits 
    
		#region GesturesEnabled
		bool IGestureConsumer.GesturesEnabled
		{
			get
			{
				return this.Enabled && this.GesturesEnabledResolved;
			}
		}

		#endregion //GesturesEnabled

		#region GetGestureInfo
		GestureInfo IGestureConsumer.GetGestureInfo( System.Drawing.Point clientPos )
		{
			GestureInfo result = null;
			UIElement mainElement = this.ControlUIElement;
			UIElement element = mainElement != null ? mainElement.ElementFromPoint( clientPos ) : null;

			GestureModes modes = GestureModes.AllowAll;
			MonthAreaUIElement monthArea = null;

			// The search walks up from the element under the point. A scroll bar turns off all
			// gestures, and the first month area found becomes the gesture container.
			while ( element != null )
			{
				// Turn off scrolling on any scroll bar.
				if ( element is ScrollBarUIElement )
				{
					modes = GestureModes.None;
					break;
				}
				// If we are in a month UI element, remember it.
				else if ( null != ( monthArea = element as MonthAreaUIElement ) )
				{
					break;
				}

				element = element.Parent;
			}

			result = new GestureInfo( null, null, modes, monthArea );
			return result;
		}
		#endregion //GetGestureInfo

		#region GetSupportedPanningActions
		SupportedPanningActions IGestureConsumer.GetSupportedPanningActions( UIElement containerElement, System.Drawing.Point clientPos )
		{
			SupportedPanningActions result = 0;

			// If the container element is null, the mouse wheel is being scrolled somewhere
			// outside this calendar control (perhaps the user is scrolling down on the window).
			if ( containerElement == null )
				return result;

			// Get the month element.
			MonthAreaUIElement monthElement = containerElement.GetAncestor( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;

			// If we are in a month element, pan/scroll vertically and horizontally.
			if ( monthElement != null )
			{
				result |= SupportedPanningActions.VerticalPan;
				result |= SupportedPanningActions.HorizontalPan;
			}

			return result;
		}
		#endregion //GetSupportedPanningActions

		#region PerformDefaultAction
		bool IGestureConsumer.PerformDefaultAction( GestureEventArgs eventArgs )
		{
			return false;
		}
		#endregion //PerformDefaultAction

		#region RaiseEvent
		void IGestureConsumer.RaiseEvent( GestureEventIds id, EventArgs e )
		{
			this.RaiseGestureEventInternal( id, e );
		}

		#endregion //RaiseEvent

		#region StartDragSelection
		bool IGestureConsumer.StartDragSelection( UIElement containerElement, Keys modifierKeys, out IEnumerable<Infragistics.Shared.ISelectableItem> initialSelection, out Type selectableItemType )
		{
			initialSelection = null;
			selectableItemType = null;

			return false;
		}
		#endregion //StartDragSelection

		#region StartGesture
		void IGestureConsumer.StartGesture( Gesture gesture )
		{
			// Clearing the origin at the start of each pan keeps a new pan from measuring against
			// where the previous one ended.
			if ( gesture == Gesture.PanBegin )
			{
				this.prevTouchPoint = Point.Empty;
			}
		}

		#endregion //StartGesture

		#region SupportsPressAndHold
		bool IGestureConsumer.SupportsPressAndHold( Point clientPos )
		{
			// Press and hold is offered unless an editor is in edit mode.
			return this.EditorInfoProvider == null || this.EditorInfoProvider.IsInEditMode == false;
		} 
		#endregion //SupportsPressAndHold

		#endregion //Gesture Members

		#region DoTouchScroll 
		private void DoTouchScroll( PanGestureEventArgs e )
		{
			UIElement node = this.ControlUIElement;
			MonthAreaUIElement element = node != null ? node.GetDescendant( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement : null;

			if ( element == null )
			{
				return;
			}

			// The first move after PanBegin has no reference point. The current point becomes the
			// origin, so the delta starts at zero.
			if ( this.prevTouchPoint == Point.Empty )
			{
				this.prevTouchPoint = e.Location;
			}
			
			Point currentPoint = e.Location;
			int deltaX = this.prevTouchPoint.X - currentPoint.X;
			int deltaY = this.prevTouchPoint.Y - currentPoint.Y;

			// Store the absolute versions so we can do comparisons.
			int deltaXAbs = Math.Abs( deltaX );
			int deltaYAbs = Math.Abs( deltaY );

			// Store -1 or 1 to indicate forward or backward scrolling.
			int direction = 0;

			// A pan scrolls only after the finger has moved at least a quarter of the month area's
			// width, or of its height on the vertical axis. Horizontal movement is checked first.
			// For example, with a 200 px wide area, a 50 px drag scrolls and 49 px does not.
			if ( ( deltaXAbs > 0 ) && ( deltaXAbs >= ( element.Rect.Width / 4 ) ) )
			{
				// Dividing by the absolute value gives +1 for a drag toward the left or up, which
				// moves forward, and -1 for the opposite way.
				direction = deltaX / deltaXAbs;
			}
			else if ( ( deltaYAbs > 0 ) && ( deltaYAbs >= ( element.Rect.Height / 4 ) ) )
			{
				direction = deltaY / deltaYAbs;
			}

			// Initialize the count to 0 which will prevent the calendar from 
			// scrolling if direction is 0, as if the scroll did not take place.
			int count = 0;

			// If the direction has been initialized, get the count.
			if ( direction != 0 && this.CanScroll( MonthViewMultiScrollButtonType.Month,
					direction > 0 ?
						System.Windows.Forms.ScrollButton.Right :
						System.Windows.Forms.ScrollButton.Left,
					out count ) )
			{
				this.InternalScroll( count * direction );

				// Reset the prevTouchPoint to where the pan gesture currently is.
				this.prevTouchPoint = currentPoint;
			}
		} 
		#endregion DoTouchScroll

		#region Gesture Event Handlers

		#region OnGestureQueryStatus
		/// <summary>
		/// Called when the system is trying to determine if the control supports gestures.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnGestureQueryStatus( GestureQueryStatusEventArgs e )
		{
			// Each gesture override passes the gesture to the base only while its event id is
			// enabled in the EventManager.
			if ( this.EventManager.IsEnabled( MonthViewMultiEventIds.GestureQueryStatus ) )
				base.OnGestureQueryStatus( e );
		}
		#endregion //OnGestureQueryStatus

		#region OnGestureStarting
		/// <summary>
		/// Called when a gesture is transitioning from the pending to recognized state.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnGestureStarting( GestureStartingEventArgs e )
		{
			if ( this.EventManager.IsEnabled( MonthViewMultiEventIds.GestureStarting ) )
				base.OnGestureStarting( e );
		}
		#endregion //OnGestureStarting

		#region OnGestureCompleted
		/// <summary>
		/// Called when all fingers have been removed
		/// </summary>
		/// <param name="e"></param>
		protected override void OnGestureCompleted( GestureCompletedEventArgs e )
		{
			if ( this.EventManager.IsEnabled( MonthViewMultiEventIds.GestureCompleted ) )
				base.OnGestureCompleted( e );
		}
		#endregion //OnGestureCompleted

		#region OnPanGesture
		/// <summary>
		/// Called when the user performs the pan gesture
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPanGesture( Infragistics.Win.Touch.PanGestureEventArgs e )
		{
			// A pan scrolls the months only when the pan event is enabled, the handlers have not
			// set Handled, and gestures are enabled.
			if ( this.EventManager.IsEnabled( MonthViewMultiEventIds.PanGesture ) )
			{
				base.OnPanGesture( e );

				if ( !e.Handled )
				{
					if ( ( this as IGestureConsumer ).GesturesEnabled )
					{
						// Perform the scrolling operation after the event is fired.
						this.DoTouchScroll( e );
						e.Handled = true;
					}
				}
			}
		}

		#endregion //OnPanGesture

		#region OnZoomGesture
		/// <summary>
		/// Called when the user performs the zoom gesture
		/// </summary>
		/// <param name="e"></param>
		protected override void OnZoomGesture( Infragistics.Win.Touch.ZoomGestureEventArgs e )
		{
			if ( this.EventManager.IsEnabled( MonthViewMultiEventIds.ZoomGesture ) )
				base.OnZoomGesture( e );
		}
		#endregion //OnZoomGesture

		#region OnRotateGesture
		/// <summary>
		/// Called when the user performs the rotate gesture
		/// </summary>
		/// <param name="e"></param>
		protected override void OnRotateGesture( Infragistics.Win.Touch.RotateGestureEventArgs e )
		{
			if ( this.EventManager.IsEnabled( MonthViewMultiEventIds.RotateGesture ) )
				base.OnRotateGesture( e );
		}
		#endregion //OnRotateGesture

		#region OnPressAndTapGesture
		/// <summary>
		/// Called when one finger is stationary and another use the finger to perform the tap gesture
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPressAndTapGesture( Infragistics.Win.Touch.PressAndTapGestureEventArgs e )
		{
			if ( this.EventManager.IsEnabled( MonthViewMultiEventIds.PressAndTapGesture ) )
				base.OnPressAndTapGesture( e );
		}
		#endregion //OnPressAndTapGesture

		#region OnTwoFingerTapGesture
		/// <summary>
		/// Called when the user performs the two finger tap gesture
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTwoFingerTapGesture( Infragistics.Win.Touch.TwoFingerTapGestureEventArgs e )
		{
			if ( this.EventManager.IsEnabled( MonthViewMultiEventIds.TwoFingerTapGesture ) )
				base.OnTwoFingerTapGesture( e );
		}
		#endregion //OnTwoFingerTapGesture

		#region OnPressAndHoldGesture
		/// <summary>
		/// Called when the user performs the press and hold gesture
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPressAndHoldGesture( Infragistics.Win.Touch.PressAndHoldGestureEventArgs e )
		{
			if ( this.EventManager.IsEnabled( MonthViewMultiEventIds.PressAndHoldGesture ) )
				base.OnPressAndHoldGesture( e );
		}
		#endregion //OnPressAndHoldGesture

		#endregion //Gesture Event Handlers
	}
}
