using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Text;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

using Infragistics.Win;
using Infragistics.Win.AppStyling;

using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;


namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraTimelineView : ControlWithActivityBase	, ITimelineControl, IUltraLicensedComponent, ISelectionManager, ISupportInitialize, TimelineView.UIActionNotification.IUIActionNotifier, IEmbeddableEditorOwner, Touch.IGestureConsumer

	{	

        #region DateTimeFromPoint

        /// <summary>
        /// Hit-tests a client point and returns the start time of the column header or nearest time
        /// slot under it, or null when neither is found. Both out parameters are always assigned,
        /// and at most one of them is non-null.
        /// </summary>
        private DateTime? DateTimeFromPoint( Point point, out ColumnHeaderUIElement columnHeaderElement, out TimelineView.TimeSlotUIElement timeSlotElement )
        {
            columnHeaderElement = null;
            timeSlotElement = null;

            UIElement main = this.UIElement;
            ActivityAreaUIElement activityArea = null;
            // Walks from the deepest element under the point up through its parents and stops at
            // the first column header or activity area, whichever comes first.
            for ( UIElement element = main.ElementFromPoint(point); null != element; element = element.Parent )
            {
                // Check for column header first, since the time slot element occupies
                // the same area, but the column header should be checked first.
                columnHeaderElement = element as ColumnHeaderUIElement;
                if ( null != columnHeaderElement )
                {
                    break;
                }

                activityArea = element as ActivityAreaUIElement;
                if ( null != activityArea )
                {
                    break;
                }
            }

            // If we found the activity area element but not the column header
            // element, we need to find the nearest time slot element within
            // the found activity area element.
            if ( null == columnHeaderElement &&
                null != activityArea )
            {
                // The nearest slot is used rather than an exact hit so that points in gaps or
                // padding inside the activity area still resolve to a date.
                timeSlotElement = activityArea.GetNearestTimeSlotElement(point, true);
            }

            // Get the DateTime value from whichever element we found.
            if ( null != columnHeaderElement )
            {
                return columnHeaderElement.StartTime;
            }
            else if ( null != timeSlotElement )
            {
                return timeSlotElement.StartTime;
            }

            // Return a null DateTime value if we didn't find either
            // elements.
            return null;
        }
        #endregion //DateTimeFromPoint


		#region IsInputKey

        protected override bool IsInputKey(Keys keyData)
        {
			// Any key reaching the control invalidates the cached tab navigation order, so the
			// next Tab press computes it again.
			if (this.tabNavigationCache != null)
				this.tabNavigationCache.Reset();

            return base.IsInputKey( keyData );
        }
		#endregion //IsInputKey

        #region OnCalendarLookAttach

		/// <summary>
		/// This method s called when the CalendarLook property has been changed
		/// </summary>
		/// <param name="newLook"></param>
		/// <param name="oldLook"></param>
		protected override void OnCalendarLookAttach( UltraCalendarLook newLook, UltraCalendarLook oldLook )
		{
			base.OnCalendarLookAttach( newLook, oldLook );

			// The scroll manager may not exist yet when a look is attached; the look is copied
			// onto it here, and a null new look leaves the current scroll bar looks unchanged.
			if (	scrollManager != null &&
					newLook != null )
			{
				scrollManager.HScrollBarInfo.ScrollBarLook = newLook.ScrollBarLook;
				scrollManager.VScrollBarInfo.ScrollBarLook = newLook.ScrollBarLook;
			}
		}
		#endregion // OnCalendarLookAttach

		#region Events
		#region SelectedDateTimeRangeChanging
		/// <summary>
		/// <para>Occurs when the the selected date/time range(s) is about to change.</para>
		/// <param><see cref="SelectedDateTimeRangeChangingEventArgs"/> 
		/// <p class="body">This event is raised only for date time range changes made 
		/// through the Timeline View object model. Changes to the selected date/time range(s)
		/// made through user interaction do not raise this event.</p></param>
		/// <p class="body">Adjustments to the arrays for SelectedMonthRanges, SelectedWeekRanges, 
		/// and SelectedDateRanges will not be applied automatically. It is up to the developer to 
		/// determine what adjustements need to be applied if they adjust these arrays. However the 
		/// following rules are applied in the order presented:</p>
		/// <ul class="body">
		///		<li class="body">All date selections are normalized by setting the time portion to midnight</li>
		///		<li class="body">Overlapping selections are merged</li>
		/// </ul>
		/// <seealso cref="SelectedDateTimeRangeChangingEventArgs"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_SelectedDateTimeRangeChanging")]
		public event SelectedDateTimeRangeChangingHandler SelectedDateTimeRangeChanging
		{
			add { this.Events.AddHandler(EVENT_SelectedDateTimeRangeChanging, value); }
			remove { this.Events.RemoveHandler(EVENT_SelectedDateTimeRangeChanging, value); }
		}

		/// <summary>
		/// Called before ranges are about to be changed
		/// </summary>
		internal protected virtual void OnSelectedDateTimeRangeChanging(SelectedDateTimeRangeChangingEventArgs e)
		{
			// Every On... raiser below rejects a null argument before looking up the handler, so
			// handlers never receive null event data.
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			// Handlers are stored in the control's EventHandlerList under a key object rather than
			// in a field, so unsubscribed events cost no storage.
			SelectedDateTimeRangeChangingHandler handler = (SelectedDateTimeRangeChangingHandler)this.Events[EVENT_SelectedDateTimeRangeChanging];
			if (handler != null)
				handler(this, e);
		}
		#endregion // SelectedDateTimeRangeChanging

		#region SelectedDateTimeRangeChanged
		/// <summary>
		/// <para>Occurs when the selected date time range(s) has changed.</para>
		/// <p class="body">This event is raised only for date time range changes made through the Timeline 
		/// View object model. Changes to the selected date/time range(s) made through user interaction do 
		/// not raise this event.</p>
		/// <p class="body">To determine the date time ranges that were selected prior to the change use 
		/// the <see cref="SelectedDateTimeRangeChangedEventArgs.OldSelectedDateTimeRanges"/> property.</p>
		/// <param><see cref="SelectedDateTimeRangeChangedEventArgs"/></param>
		/// </summary>
		/// <seealso cref="SelectedDateTimeRangeChangedEventArgs"/>
		/// <seealso cref="SelectedDateTimeRangeChanged"/>
		[LocalizedDescription("LD_UltraTimelineView_SelectedDateTimeRangeChanged")]
		public event SelectedDateTimeRangeChangedHandler SelectedDateTimeRangeChanged
		{
			add { this.Events.AddHandler(EVENT_SelectedDateTimeRangeChanged, value); }
			remove { this.Events.RemoveHandler(EVENT_SelectedDateTimeRangeChanged, value); }
		}

		/// <summary>
		/// Called after the selected date time range(s) has changed.
		/// </summary>
		internal protected virtual void OnSelectedDateTimeRangeChanged(SelectedDateTimeRangeChangedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			SelectedDateTimeRangeChangedHandler handler = (SelectedDateTimeRangeChangedHandler)this.Events[EVENT_SelectedDateTimeRangeChanged];
			if (handler != null)
				handler(this, e);
		}
		#endregion // SelectedDateTimeRangeChanged

		#region AppointmentToolTipDisplaying
		/// <summary>
		/// <para>Occurs when a tooltip is about to be displayed for an appointment in the appointment area.</para>
		/// <p class="body">This event is also used to create a custom tooltip for an appointment in the appointment area.</p>
		/// <p class="body">The <see cref="AppointmentToolTipDisplayingEventArgs.ToolTipInfo"/> property provides access to the 
		/// settings for the tooltip using an <see cref="UltraCalendarToolTipInfo"/> instance. If you supply your own custom tooltip 
		/// in this event the ToolTipInfo property will be ignored. For custom tooltips you are responsible for showing the tooltip window.</p>
		/// <seealso cref="AppointmentToolTipDisplayingEventArgs"/>
		/// <seealso cref="UltraCalendarToolTipInfo"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipAppearance"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipText"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipDelay"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipLocation"/></summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentToolTipDisplaying")]
		public event AppointmentToolTipDisplayingHandler AppointmentToolTipDisplaying
		{
			add { this.Events.AddHandler(EVENT_AppointmentToolTipDisplaying, value); }
			remove { this.Events.RemoveHandler(EVENT_AppointmentToolTipDisplaying, value); }
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for an appointment in the primary calendar.
		/// </summary>
		internal protected virtual void OnAppointmentToolTipDisplaying(AppointmentToolTipDisplayingEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			AppointmentToolTipDisplayingHandler handler = (AppointmentToolTipDisplayingHandler)this.Events[EVENT_AppointmentToolTipDisplaying];
			if (handler != null)
				handler(this, e);
		}
		#endregion // AppointmentToolTipDisplaying

		#region HolidayToolTipDisplaying
		/// <summary>
		/// <para>Occurs when a tooltip is about to be displayed for a holiday in the appointment area.</para>
		/// <p class="body">This event is also used to create a custom tooltip for a holiday in the appointment area.</p>
		/// <p class="body">The <see cref="HolidayToolTipDisplayingEventArgs.ToolTipInfo"/> property prvides access to the 
		/// settings for the toltip using an <see cref="UltraCalendarToolTipInfo"/> instance. If you supply your own custom tooltip 
		/// in this event the ToolTipInfo property will be ignored. For custom tooltips you are responsible for showing the tooltip window.</p>
		/// <seealso cref="HolidayToolTipDisplayingEventArgs"/>
		/// <seealso cref="UltraCalendarToolTipInfo"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipAppearance"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipText"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipDelay"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipLocation"/></summary>
		[LocalizedDescription("LD_UltraTimelineView_HolidayToolTipDisplaying")]
		public event HolidayToolTipDisplayingHandler HolidayToolTipDisplaying
		{
			add { this.Events.AddHandler(EVENT_HolidayToolTipDisplaying, value); }
			remove { this.Events.RemoveHandler(EVENT_HolidayToolTipDisplaying, value); }
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for an holiday in the primary calendar.
		/// </summary>
		internal protected virtual void OnHolidayToolTipDisplaying(HolidayToolTipDisplayingEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			HolidayToolTipDisplayingHandler handler = (HolidayToolTipDisplayingHandler)this.Events[EVENT_HolidayToolTipDisplaying];
			if (handler != null)
				handler(this, e);
		}
		#endregion // HolidayToolTipDisplaying

		#region ColumnHeaderInitializing
		/// <summary>
		/// <para>Occurs when the control is initializing a column header.</para>
		/// <param><see cref="ColumnHeaderInitializingEventArgs"/></param>
		/// </summary>
		/// <seealso cref="ColumnHeaderInitializingEventArgs"/>
		/// <seealso cref="ColumnHeaderInitializing"/>
		/// <seealso cref="TimelineViewHitType"/>
		[LocalizedDescription("LD_UltraTimelineView_ColumnHeaderInitializing")]
		public event ColumnHeaderInitializingHandler ColumnHeaderInitializing
		{
			add { this.Events.AddHandler(EVENT_ColumnHeaderInitializing, value); }
			remove { this.Events.RemoveHandler(EVENT_ColumnHeaderInitializing, value); }
		}

		/// <summary>
		/// Called before a column header is initialized.
		/// </summary>
		internal protected virtual void OnColumnHeaderInitializing(ColumnHeaderInitializingEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			ColumnHeaderInitializingHandler handler = (ColumnHeaderInitializingHandler)this.Events[EVENT_ColumnHeaderInitializing];
			if (handler != null)
				handler(this, e);
		}
		#endregion // ColumnHeaderInitializing

		#region DateNavigationButtonClicked
		/// <summary>
		/// <para>Occurs when a date navigation button is clicked resulting in changing the visible date time range(s).
		/// To cancel this event set <see cref="ChangedEventArgs.Cancel"/> to true</para>
		/// <param><see cref="DateNavigationButtonClickedEventArgs"/></param>
		/// </summary>
		/// <seealso cref="UltraWinSchedule.ButtonTimeNavigationTool"/>
		/// <seealso cref="DateNavigationButtonClickedEventArgs"/>
		/// <seealso cref="DateNavigationButtonClicked"/>
		[LocalizedDescription("LD_UltraTimelineView_DateNavigationButtonClicked")]
		public event DateNavigationButtonClickedHandler DateNavigationButtonClicked
		{
			add { this.Events.AddHandler(EVENT_DateNavigationButtonClicked, value); }
			remove { this.Events.RemoveHandler(EVENT_DateNavigationButtonClicked, value); }
		}

		/// <summary>
		/// Called when a date navigation button has been clicked.
		/// </summary>
		internal protected virtual void OnDateNavigationButtonClicked(DateNavigationButtonClickedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			DateNavigationButtonClickedHandler handler = (DateNavigationButtonClickedHandler)this.Events[EVENT_DateNavigationButtonClicked];
			if (handler != null)
				handler(this, e);
		}
		#endregion // DateNavigationButtonClicked		

		#region ActiveOwnerChanging
		/// <summary>
		/// <p class="body">Occurs before the active <see cref="Owner"/> for calendar activities is changed.</p>
		/// <seealso cref="ActiveOwnerChangingEventArgs"/>
		/// <seealso cref="ActiveOwnerChanged"/>
		/// <seealso cref="ActiveOwnerChangedHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ActiveOwnerChanging")]
		public event ActiveOwnerChangingHandler ActiveOwnerChanging
		{
			add { this.Events.AddHandler(EVENT_ActiveOwnerChanging, value); }
			remove { this.Events.RemoveHandler(EVENT_ActiveOwnerChanging, value); }
		}

		/// <summary>
		/// Called before the ActiveOwner property changes
		/// </summary>
		/// <param name="e"></param>
		internal protected virtual void OnActiveOwnerChanging(ActiveOwnerChangingEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			ActiveOwnerChangingHandler handler = (ActiveOwnerChangingHandler)this.Events[EVENT_ActiveOwnerChanging];
			if (handler != null)
				handler(this, e);
		}
		#endregion // ActiveOwnerChanging

		#region ActiveOwnerChanged
		/// <summary>
		/// <p class="body">Occurs after the active <see cref="Owner"/> for calendar activities is changed.</p>
		/// <seealso cref="ActiveOwnerChangedEventArgs"/>
		/// <seealso cref="ActiveOwnerChanging"/>
		/// <seealso cref="ActiveOwnerChangingHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ActiveOwnerChanged")]
		public event ActiveOwnerChangedHandler ActiveOwnerChanged
		{
			add { this.Events.AddHandler(EVENT_ActiveOwnerChanged, value); }
			remove { this.Events.RemoveHandler(EVENT_ActiveOwnerChanged, value); }
		}

		/// <summary>
		/// Called after the ActiveOwner property has changed
		/// </summary>
		/// <param name="e"></param>
		internal protected virtual void OnActiveOwnerChanged(ActiveOwnerChangedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			ActiveOwnerChangedHandler handler = (ActiveOwnerChangedHandler)this.Events[EVENT_ActiveOwnerChanged];
			if (handler != null)
				handler(this, e);
		}
		#endregion // ActiveOwnerChanged		

		#region PrimaryIntervalChanged
		/// <summary>
		/// Raised when the <see cref="PrimaryInterval"/> property has changed.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_PrimaryIntervalChanged")]
		public event PrimaryIntervalChangedHandler PrimaryIntervalChanged
		{
			add { this.Events.AddHandler(EVENT_PrimaryIntervalChanged, value); }
			remove { this.Events.RemoveHandler(EVENT_PrimaryIntervalChanged, value); }
		}

		/// <summary>
		/// Called after the value of the <see cref="PrimaryInterval"/> property has changed.
		/// </summary>
		/// <param name="e">A PrimaryIntervalChangedEventArgs object that contains event data.</param>
		internal protected virtual void OnPrimaryIntervalChanged(PrimaryIntervalChangedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			PrimaryIntervalChangedHandler handler = (PrimaryIntervalChangedHandler)this.Events[EVENT_PrimaryIntervalChanged];
			if (handler != null)
				handler(this, e);
		}
		#endregion // PrimaryIntervalChanged

		#region DateTimeIntervalLabelToolTipDisplaying
		/// <summary>
		/// <para>Occurs when a tooltip is about to be displayed for a DateTimeIntervalLabel.</para>
		/// <p class="body">This event is also used to create a custom tooltip for a DateTimeIntervalLabel.</p>
		/// <p class="body">The <see cref="DateTimeIntervalLabelToolTipDisplayingEventArgs.ToolTipInfo"/> property provides access to the 
		/// settings for the tooltip using an <see cref="UltraCalendarToolTipInfo"/> instance. If you supply your own custom tooltip 
		/// in this event the ToolTipInfo property will be ignored. For custom tooltips you are responsible for showing the tooltip window.</p>
		/// <seealso cref="DateTimeIntervalLabelToolTipDisplayingEventArgs"/>
		/// <seealso cref="UltraCalendarToolTipInfo"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipAppearance"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipText"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipDelay"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipLocation"/></summary>
		[LocalizedDescription("LD_UltraTimelineView_DateTimeIntervalLabelToolTipDisplaying")]
		public event DateTimeIntervalLabelToolTipDisplayingHandler DateTimeIntervalLabelToolTipDisplaying
		{
			add { this.Events.AddHandler(EVENT_DateTimeIntervalLabelToolTipDisplaying, value); }
			remove { this.Events.RemoveHandler(EVENT_DateTimeIntervalLabelToolTipDisplaying, value); }
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for a date time interval label.
		/// </summary>
		internal protected virtual void OnDateTimeIntervalLabelToolTipDisplaying(DateTimeIntervalLabelToolTipDisplayingEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			DateTimeIntervalLabelToolTipDisplayingHandler handler = (DateTimeIntervalLabelToolTipDisplayingHandler)this.Events[EVENT_DateTimeIntervalLabelToolTipDisplaying];
			if (handler != null)
				handler(this, e);
		}
		#endregion // DateTimeIntervalLabelToolTipDisplaying

		#region ColumnHeaderToolTipDisplaying
		/// <summary>
		/// <para>Occurs when a tooltip is about to be displayed for a column header element.</para>
		/// <p class="body">This event is also used to create a custom tooltip for a column header element.</p>
		/// <p class="body">The <see cref="ColumnHeaderToolTipDisplayingEventArgs.ToolTipInfo"/> property provides access to the 
		/// settings for the tooltip using an <see cref="UltraCalendarToolTipInfo"/> instance. If you supply your own custom tooltip 
		/// in this event the ToolTipInfo property will be ignored. For custom tooltips you are responsible for showing the tooltip window.</p>
		/// <seealso cref="ColumnHeaderToolTipDisplayingEventArgs"/>
		/// <seealso cref="UltraCalendarToolTipInfo"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipAppearance"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipText"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipDelay"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipLocation"/></summary>
		[LocalizedDescription("LD_UltraTimelineView_ColumnHeaderToolTipDisplaying")]
		public event ColumnHeaderToolTipDisplayingHandler ColumnHeaderToolTipDisplaying
		{
			add { this.Events.AddHandler(EVENT_ColumnHeaderToolTipDisplaying, value); }
			remove { this.Events.RemoveHandler(EVENT_ColumnHeaderToolTipDisplaying, value); }
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for a column header element.
		/// </summary>
		internal protected virtual void OnColumnHeaderToolTipDisplaying(ColumnHeaderToolTipDisplayingEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			ColumnHeaderToolTipDisplayingHandler handler = (ColumnHeaderToolTipDisplayingHandler)this.Events[EVENT_ColumnHeaderToolTipDisplaying];
			if (handler != null)
				handler(this, e);
		}
		#endregion // ColumnHeaderToolTipDisplaying

		#region OwnerHeaderToolTipDisplaying
		/// <summary>
		/// <para>Occurs when a tooltip is about to be displayed for an Owner header element.</para>
		/// <p class="body">This event is also used to create a custom tooltip for an Owner header element.</p>
		/// <p class="body">The <see cref="OwnerHeaderToolTipDisplayingEventArgs.ToolTipInfo"/> property provides access to the 
		/// settings for the tooltip using an <see cref="UltraCalendarToolTipInfo"/> instance. If you supply your own custom tooltip 
		/// in this event the ToolTipInfo property will be ignored. For custom tooltips you are responsible for showing the tooltip window.</p>
		/// <seealso cref="OwnerHeaderToolTipDisplayingEventArgs"/>
		/// <seealso cref="UltraCalendarToolTipInfo"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipAppearance"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipText"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipDelay"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipLocation"/></summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeaderToolTipDisplaying")]
		public event OwnerHeaderToolTipDisplayingHandler OwnerHeaderToolTipDisplaying
		{
			add { this.Events.AddHandler(EVENT_OwnerHeaderToolTipDisplaying, value); }
			remove { this.Events.RemoveHandler(EVENT_OwnerHeaderToolTipDisplaying, value); }
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for an Owner header element.
		/// </summary>
		internal protected virtual void OnOwnerHeaderToolTipDisplaying(OwnerHeaderToolTipDisplayingEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			OwnerHeaderToolTipDisplayingHandler handler = (OwnerHeaderToolTipDisplayingHandler)this.Events[EVENT_OwnerHeaderToolTipDisplaying];
			if (handler != null)
				handler(this, e);
		}
		#endregion // OwnerHeaderToolTipDisplaying

		#region ActivityScrollButtonToolTipDisplaying
		/// <summary>
		/// <para>Occurs when a tooltip is about to be displayed for an activity scrollbutton element.</para>
		/// <p class="body">This event is also used to create a custom tooltip for a scrollbutton element.</p>
		/// <p class="body">The <see cref="ActivityScrollButtonToolTipDisplayingEventArgs.ToolTipInfo"/> property provides access to the 
		/// settings for the tooltip using an <see cref="UltraCalendarToolTipInfo"/> instance. If you supply your own custom tooltip 
		/// in this event the ToolTipInfo property will be ignored. For custom tooltips you are responsible for showing the tooltip window.</p>
		/// <seealso cref="ActivityScrollButtonToolTipDisplayingEventArgs"/>
		/// <seealso cref="UltraCalendarToolTipInfo"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipAppearance"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipText"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipDelay"/>
		/// <seealso cref="ActivityCalendarSettings.ToolTipLocation"/></summary>
		[LocalizedDescription("LD_UltraTimelineView_ActivityScrollButtonToolTipDisplaying")]
		public event ActivityScrollButtonToolTipDisplayingHandler ActivityScrollButtonToolTipDisplaying
		{
			add { this.Events.AddHandler(EVENT_ActivityScrollButtonToolTipDisplaying, value); }
			remove { this.Events.RemoveHandler(EVENT_ActivityScrollButtonToolTipDisplaying, value); }
		}

		/// <summary>
		/// Called when a tooltip is about to be displayed for an activity scrollbutton element.
		/// </summary>
		internal protected virtual void OnActivityScrollButtonToolTipDisplaying(ActivityScrollButtonToolTipDisplayingEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			ActivityScrollButtonToolTipDisplayingHandler handler = (ActivityScrollButtonToolTipDisplayingHandler)this.Events[EVENT_ActivityScrollButtonToolTipDisplaying];
			if (handler != null)
				handler(this, e);
		}
		#endregion // ActivityScrollButtonToolTipDisplaying

		#region ActivityScrollButtonClicked
		/// <summary>
		/// <para>Occurs when clicking an activity scrollbutton element, to scroll the current activity.</para>
		/// <p class="body">This event can be canceled by setting the <see cref="ActivityScrollButtonClickedEventArgs.Cancel"/> property to true.</p>
		/// <p class="body">This event does not occur when calling <see cref="ScrollActivity"/>.</p>
		/// <seealso cref="ActivityScrollButtonClickedEventArgs"/>
		/// <seealso cref="ActivityScrollButtonClicked"/>
		/// <seealso cref="ActivityScrollButtonClickedHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ActivityScrollButtonClicked")]
		public event ActivityScrollButtonClickedHandler ActivityScrollButtonClicked
		{
			add { this.Events.AddHandler(EVENT_ActivityScrollButtonClicked, value); }
			remove { this.Events.RemoveHandler(EVENT_ActivityScrollButtonClicked, value); }
		}

		/// <summary>
		/// Called when an activity area scroll button has been clicked.
		/// </summary>
		internal protected virtual void OnActivityScrollButtonClicked(ActivityScrollButtonClickedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			ActivityScrollButtonClickedHandler handler = (ActivityScrollButtonClickedHandler)this.Events[EVENT_ActivityScrollButtonClicked];
			if (handler != null)
				handler(this, e);
		}
		#endregion // ActivityScrollButtonClicked

		#region AppointmentEnteringEditMode
		/// <summary>
		/// <p class="body">Occurs when an appointment is about to enter edit mode.</p>
		/// <seealso cref="AppointmentEnteringEditModeEventArgs"/>
		/// <seealso cref="AppointmentEditModeEntered"/>
		/// <seealso cref="AppointmentEditModeExited"/>
		/// <seealso cref="AppointmentExitingEditMode"/>
		/// <seealso cref="AppointmentEditModeEnteredHandler"/>
		/// <seealso cref="AppointmentEditModeExitedHandler"/>
		/// <seealso cref="AppointmentExitingEditModeHandler"/>
		/// <seealso cref="AppointmentEnteringEditModeHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentEnteringEditMode")]
		public event AppointmentEnteringEditModeHandler AppointmentEnteringEditMode
		{
			add { this.Events.AddHandler(EVENT_AppointmentEnteringEditMode, value); }
			remove { this.Events.RemoveHandler(EVENT_AppointmentEnteringEditMode, value); }
		}

		/// <summary>
		/// Called when an appointment is about to enter edit mode.
		/// </summary>
		internal protected virtual void OnAppointmentEnteringEditMode(AppointmentEnteringEditModeEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			AppointmentEnteringEditModeHandler handler = (AppointmentEnteringEditModeHandler)this.Events[EVENT_AppointmentEnteringEditMode];
			if (handler != null)
				handler(this, e);
		}
		#endregion // AppointmentEnteringEditMode

		#region AppointmentExitingEditMode
		/// <summary>
		/// <p class="body">Occurs when an appointment is about to exit edit mode.</p>
		/// <seealso cref="AppointmentExitingEditModeEventArgs"/>
		/// <seealso cref="AppointmentEnteringEditMode"/>
		/// <seealso cref="AppointmentEditModeExited"/>
		/// <seealso cref="AppointmentEditModeEntered"/>
		/// <seealso cref="AppointmentEditModeEnteredHandler"/>
		/// <seealso cref="AppointmentEditModeExitedHandler"/>
		/// <seealso cref="AppointmentExitingEditModeHandler"/>
		/// <seealso cref="AppointmentEnteringEditModeHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentExitingEditMode")]
		public event AppointmentExitingEditModeHandler AppointmentExitingEditMode
		{
			add { this.Events.AddHandler(EVENT_AppointmentExitingEditMode, value); }
			remove { this.Events.RemoveHandler(EVENT_AppointmentExitingEditMode, value); }
		}

		/// <summary>
		/// Called when an appointment is about to exit edit mode.
		/// </summary>
		internal protected virtual void OnAppointmentExitingEditMode(AppointmentExitingEditModeEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			AppointmentExitingEditModeHandler handler = (AppointmentExitingEditModeHandler)this.Events[EVENT_AppointmentExitingEditMode];
			if (handler != null)
				handler(this, e);
		}
		#endregion // AppointmentExitingEditMode

		#region AppointmentEditModeEntered
		/// <summary>
		/// <p class="body">Occurs when an appointment has entered edit mode.</p>
		/// <seealso cref="AppointmentExitingEditMode"/>
		/// <seealso cref="AppointmentEditModeEntered"/>
		/// <seealso cref="AppointmentEnteringEditMode"/>
		/// <seealso cref="AppointmentEditModeEnteredHandler"/>
		/// <seealso cref="AppointmentEditModeExitedHandler"/>
		/// <seealso cref="AppointmentExitingEditModeHandler"/>
		/// <seealso cref="AppointmentEnteringEditModeHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentEditModeEntered")]
		public event AppointmentEditModeEnteredHandler AppointmentEditModeEntered
		{
			add { this.Events.AddHandler(EVENT_AppointmentEditModeEntered, value); }
			remove { this.Events.RemoveHandler(EVENT_AppointmentEditModeEntered, value); }
		}

		/// <summary>
		/// Called when an appointment has entered edit mode.
		/// </summary>
		internal protected virtual void OnAppointmentEditModeEntered(AppointmentEditModeEnteredEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			AppointmentEditModeEnteredHandler handler = (AppointmentEditModeEnteredHandler)this.Events[EVENT_AppointmentEditModeEntered];
			if (handler != null)
				handler(this, e);
		}
		#endregion // AppointmentEditModeEntered

		#region AppointmentEditModeExited
		/// <summary>
		/// <p class="body">Occurs when an appointment has exited edit mode.</p>
		/// <seealso cref="AppointmentExitingEditMode"/>
		/// <seealso cref="AppointmentEditModeEntered"/>
		/// <seealso cref="AppointmentEnteringEditMode"/>
		/// <seealso cref="AppointmentEditModeEnteredHandler"/>
		/// <seealso cref="AppointmentEditModeExitedHandler"/>
		/// <seealso cref="AppointmentExitingEditModeHandler"/>
		/// <seealso cref="AppointmentEnteringEditModeHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentEditModeExited")]
		public event AppointmentEditModeExitedHandler AppointmentEditModeExited
		{
			add { this.Events.AddHandler(EVENT_AppointmentEditModeExited, value); }
			remove { this.Events.RemoveHandler(EVENT_AppointmentEditModeExited, value); }
		}

		/// <summary>
		/// Called when an appointment has exited edit mode.
		/// </summary>
		internal protected virtual void OnAppointmentEditModeExited(AppointmentEditModeExitedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			AppointmentEditModeExitedHandler handler = (AppointmentEditModeExitedHandler)this.Events[EVENT_AppointmentEditModeExited];
			if (handler != null)
				handler(this, e);
		}
		#endregion // AppointmentEditModeExited

		#region SelectedAppointmentsDeleting
		/// <summary>
		/// <para>Occurs when selected appointments are about to be deleted.</para>
		/// <seealso cref="SelectedAppointmentsDeleted"/>
		/// <seealso cref="SelectedAppointmentsDeletingEventArgs"/>
		/// <seealso cref="SelectedAppointmentsDeletingHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_SelectedAppointmentsDeleting")]
		public event SelectedAppointmentsDeletingHandler SelectedAppointmentsDeleting
		{
			add { this.Events.AddHandler(EVENT_SelectedAppointmentsDeleting, value); }
			remove { this.Events.RemoveHandler(EVENT_SelectedAppointmentsDeleting, value); }
		}

		/// <summary>
		/// Called before the selected appointments are deleted.
		/// </summary>
		internal protected virtual void OnSelectedAppointmentsDeleting(SelectedAppointmentsDeletingEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			SelectedAppointmentsDeletingHandler handler = (SelectedAppointmentsDeletingHandler)this.Events[EVENT_SelectedAppointmentsDeleting];
			if (handler != null)
				handler(this, e);
		}
		#endregion // SelectedAppointmentsDeleting

		#region SelectedAppointmentsDeleted
		/// <summary>
		/// <para>Occurs when selected appointments have been deleted.</para>
		/// <seealso cref="SelectedAppointmentsDeleting"/>
		/// <seealso cref="SelectedAppointmentsDeletedEventArgs"/>
		/// <seealso cref="SelectedAppointmentsDeletedHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_SelectedAppointmentsDeleted")]
		public event SelectedAppointmentsDeletedHandler SelectedAppointmentsDeleted
		{
			add { this.Events.AddHandler(EVENT_SelectedAppointmentsDeleted, value); }
			remove { this.Events.RemoveHandler(EVENT_SelectedAppointmentsDeleted, value); }
		}

		/// <summary>
		/// Called after the selected appointments have been deleted.
		/// </summary>
		internal protected virtual void OnSelectedAppointmentsDeleted( SelectedAppointmentsDeletedEventArgs e )
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			SelectedAppointmentsDeletedHandler handler = (SelectedAppointmentsDeletedHandler)this.Events[EVENT_SelectedAppointmentsDeleted];
			if (handler != null)
				handler(this, e);
		}
		#endregion // SelectedAppointmentsDeleted

		#region VisibleDateTimeRangeChanged
		/// <summary>
		/// <para>Occurs when the <see cref="VisibleDateTimeRange"/> property has changed.</para>
		/// <seealso cref="VisibleDateTimeRangeChangedEventArgs"/>
		/// <seealso cref="VisibleDateTimeRangeChangedHandler"/>
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_VisibleDateTimeRangeChanged")]
		public event VisibleDateTimeRangeChangedHandler VisibleDateTimeRangeChanged
		{
			add { this.Events.AddHandler(EVENT_VisibleDateTimeRangeChanged, value); }
			remove { this.Events.RemoveHandler(EVENT_VisibleDateTimeRangeChanged, value); }
		}

		/// <summary>
		/// Called after the viisble date time range has changed.
		/// </summary>
		internal protected virtual void OnVisibleDateTimeRangeChanged(VisibleDateTimeRangeChangedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138"));

			VisibleDateTimeRangeChangedHandler handler = (VisibleDateTimeRangeChangedHandler)this.Events[EVENT_VisibleDateTimeRangeChanged];
			if (handler != null)
				handler(this, e);
		}
		#endregion // VisibleDateTimeRangeChanged
		#endregion // Events

		#region CreateComponentRole
		
		/// <summary>
		/// Called when a new <see cref="RoleState"/> instance needs to be created.
		/// </summary>
		/// <returns>The component's new <b>RoleState</b> instance.</returns>
		protected override ComponentRole CreateComponentRole()
		{
			return new UltraTimelineViewRole(this);
		}

		#endregion // CreateComponentRole

		#region	OnApplicationStyleChanged
		internal protected override void OnApplicationStyleChanged()
		{
			// The metrics are refreshed before the base call so that anything the base class
			// recalculates sees sizes for the new style.
			this.Metrics.OnApplicationStyleChanged();
			base.OnApplicationStyleChanged();

		}
		#endregion	// OnApplicationStyleChanged

		
		#region ISelectionManager members

		/// <summary>
		/// Returns true when activation may proceed and false when it was refused or canceled.
		/// While an editor is open the activation is reported as done without changing the pivot or
		/// the active owner.
		/// </summary>
		bool ISelectionManager.ActivateItem( ISelectableItem item )
		{
			// If we are in edit mode, don't bother doing anything with the activation.
			if ( this.embeddableEditorManager != null && this.embeddableEditorManager.IsInEditMode() )
				return true;

            // The item is tested as a time slot, then an owner element, then an activity, and only
            // the first matching type is used.
            TimeSlotDescriptor ts = item as TimeSlotDescriptor;
            OwnerUIElement ownerElement = ts == null ? item as OwnerUIElement : null;

            ActivityBase act = ts == null && ownerElement == null ? item as ActivityBase : null;

            if (act != null)
            {
                UltraCalendarInfo ci = this.CalendarInfo;

                // Only single-select modes move the activity pivot on activation; for other modes
                // the pivot is left for range selection to use.
                if (ci.SelectTypeActivity == SelectType.Single ||
                    ci.SelectTypeActivity == SelectType.SingleAutoDrag)
                {
                    this.SelectionManager.PivotActivity = act;
                }
            }

            // if we don't display appointments in a separate area
            // then don't bother trying to make this owner the active owner
            if (OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Merged)
                return true;

            Owner owner = null;
            if (ts != null)
                owner = ts.Owner;
            else if (act != null)
                owner = act is Holiday ? null : act.Owner;
            else if (ownerElement != null)
                owner = ownerElement.Owner;

            // Activating anything other than a time slot is treated as a selection when the active
            // owner is set; an activity's activation keeps the selected activities it joined.
            bool selecting = (ts == null);
            bool canceled = SetActiveOwnerHelper(owner, UIAction.Select, act != null ? DefaultableBoolean.False : DefaultableBoolean.Default, selecting, true);
            // SetActiveOwnerHelper reports cancellation, which is inverted to fit this method's
            // contract.
            return !canceled;
		}

        void ISelectionManager.ClearInitialSelection()
        {
        }

        void ISelectionManager.DoDragScrollHorizontal(int timerInterval)
        {
            // During a touch pan selection the touch point stands in for the mouse, so both input
            // paths share the same helper.
            Point mouseClientLocation = this.panDragSelectionInfo != null
                ? this.panDragSelectionInfo.TouchPoint
                : this.PointToClient(Control.MousePosition);

            this.DoDragScrollHorizontalHelper(mouseClientLocation, timerInterval);
        }

        private void DoDragScrollHorizontalHelper(Point mouseClientLocation, int timerInterval)
        {
            TimelineView.SelectionManager selectionManager = this.SelectionManager;
            Rectangle layoutRect = Rectangle.Empty;
            Rectangle scrollRect = Rectangle.Empty;
            selectionManager.GetDragScrollBounds(Orientation.Horizontal, mouseClientLocation, out layoutRect, out scrollRect);

            TimelineViewScrollManager scrollManager = this.ScrollManager;
            // The layout rectangle's right edge and the scroll rectangle's left edge mark the two
            // hot zones; the right-edge test wins when both hold, so a point inside the layout
            // edge always scrolls back rather than forward.
            bool rightScroll = mouseClientLocation.X < layoutRect.Right;
            bool leftScroll = mouseClientLocation.X > scrollRect.Left;
            // The distance grows with how far the mouse sits past the edge and is negative when
            // scrolling back. For example, with layoutRect.Right at 40 and the mouse at X 25, the
            // distance is (40 - 25) * -1 = -15; with scrollRect.Left at 600 and the mouse at X
            // 630, it is 30.
            int preferredDragScrollDistance = rightScroll
                ? (layoutRect.Right - mouseClientLocation.X) * -1
                : leftScroll ? mouseClientLocation.X - scrollRect.Left : 0;

            if (rightScroll || leftScroll)
            {
                scrollManager.ProcessDragScroll(Orientation.Horizontal, preferredDragScrollDistance);

                // Scrolling changes which time slots are on screen, so the child elements are
                // re-verified before hit testing; without this the nearest slot would come from
                // the layout as it was before the scroll.
                UIElement main = this.UIElement;
                main.VerifyChildElements();

                // Select the TimeSlotUIElement right under the mouse.
                Owner owner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate ? this.ActiveOwner : null;
                ActivityAreaUIElement activityArea = selectionManager.GetActivityAreaUIElement(owner);

                if (activityArea != null)
                {
                    TimelineView.TimeSlotUIElement timeSlot = activityArea.GetNearestTimeSlotElement(mouseClientLocation);

                    if (timeSlot != null)
                    {
                        ((ISelectionManager)this).SelectRange(timeSlot.TimeSlotDescriptor, false);
                    }
                }
            }
        }

        void ISelectionManager.DoDragScrollVertical(int timerInterval)
        {
            // During a touch pan selection the touch point stands in for the mouse, as in the
            // horizontal case.
            Point mouseClientLocation = this.panDragSelectionInfo != null
                ? this.panDragSelectionInfo.TouchPoint
                : this.PointToClient(Control.MousePosition);

            this.DoDragScrollVerticalHelper(mouseClientLocation, timerInterval);
        }

        private void DoDragScrollVerticalHelper(Point mouseClientLocation, int timerInterval)
        {
            // Vertical drag scrolling applies only while appointments are being dragged; a plain
            // time slot selection scrolls horizontally only.
            if (this.appointmentDragManager == null || !this.appointmentDragManager.IsDragging)
                return;

            Rectangle layoutRect = Rectangle.Empty;
            Rectangle scrollRect = Rectangle.Empty;
            int preferredDistance = 0;

            this.SelectionManager.GetDragScrollBounds(Orientation.Vertical, mouseClientLocation, out layoutRect, out scrollRect, ref timerInterval, out preferredDistance);

            // A point above the layout rectangle's bottom edge scrolls up with a negative
            // distance, and a point below the scroll rectangle's top edge scrolls down. For
            // example, with layoutRect.Bottom at 30 and the mouse at Y 10, the distance is -20.
            bool top = mouseClientLocation.Y < layoutRect.Bottom;
            bool bottom = mouseClientLocation.Y > scrollRect.Top;

            // determine whether we need to scroll and by how much
            preferredDistance = top
                ? (layoutRect.Bottom - mouseClientLocation.Y) * -1
                : bottom
                    ? mouseClientLocation.Y - scrollRect.Top
                    : 0;

            // scroll before determining the rect under the mouse
            // otherwise we may get in a scrolling loop
            if (preferredDistance != 0)
            {
                this.ScrollManager.ProcessDragScroll(Orientation.Vertical, preferredDistance);
            }
        }

        bool ISelectionManager.DoesDragNeedScrollHorizontal(System.Drawing.Point mouseLocation, ref int timerInterval)
        {
            TimelineView.SelectionManager selManager = this.SelectionManager;

            if (!selManager.CanDrag)
                return false;

            Rectangle layoutRect = Rectangle.Empty;
            Rectangle scrollRect = Rectangle.Empty;

            // adjust the interval accordingly with how close we are to the edge
            timerInterval = 250;

            // determine whether the scrolling is even needed
            bool success = selManager.GetDragScrollBounds(Orientation.Horizontal, mouseLocation, out layoutRect, out scrollRect, ref timerInterval);

            return success;
        }

        bool ISelectionManager.DoesDragNeedScrollVertical(System.Drawing.Point mouseLocation, ref int timerInterval)
        {
            // This matches the guard in DoDragScrollVerticalHelper, so the timer never asks for
            // vertical scrolling without an appointment drag in progress.
            if (this.appointmentDragManager == null || !this.appointmentDragManager.IsDragging)
                return false;

            // we need to adjust the mouse point based on the zoom because in the control we
            // adjust the minimum width sizes based on zoom ... hence the rect values are not 
            // the unzoomed values - they may not even be the values on the screen
            mouseLocation.X = Utilities.GetZoomedValue(mouseLocation.X, this.ZoomFactor, true);
            mouseLocation.Y = Utilities.GetZoomedValue(mouseLocation.Y, this.ZoomFactor, true);

            Rectangle layoutRect = Rectangle.Empty;
            Rectangle scrollRect = Rectangle.Empty;

            // adjust the interval accordingly with how close we are to the edge
            timerInterval = 250;

            // determine whether the scrolling is even needed
            return this.SelectionManager.GetDragScrollBounds(Orientation.Vertical, mouseLocation, out layoutRect, out scrollRect, ref timerInterval);
        }

		void ISelectionManager.EnterSnakingMode( ISelectableItem item ) { }

		Control ISelectionManager.GetControl()
		{
			return this;
		}

        ISelectableItem ISelectionManager.GetPivotItem(ISelectableItem item)
        {
            // Time slots and activities keep separate pivots; any other item type has no pivot and
            // returns null.
            return item is TimeSlotDescriptor
                ? this.SelectionManager.PivotTimeSlot
                : item is ActivityBase ? this.SelectionManager.PivotActivity as ISelectableItem : null;
        }
		#endregion //ISelectionManager members

	}
}
