using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule {
    /// <summary>
    /// <p class="body">Represents a component for displaying appointments and column headers in a timeline view.</p>
    /// </summary>
    [ToolboxBitmap(typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraTimeLineView.png")]
    [Designer("Infragistics.Win.UltraWinSchedule.TimelineView.Design.UltraTimelineViewDesigner, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral")]
    [DefaultProperty("TimeSlotInterval")]
	[ DefaultEvent( "SelectedDateTimeRangeChanging" ) ]
	[ LocalizedDescription( "LD_UltraTimelineView" ) ]
	[ InfragisticsFeature( Version="9.2", FeatureName="UltraTimeLineView" ) ]
	public partial class UltraTimelineView : ControlWithActivityBase, ITimelineControl, IUltraLicensedComponent, ISelectionManager, System.ComponentModel.ISupportInitialize, TimelineView.UIActionNotification.IUIActionNotifier, IEmbeddableEditorOwner , Touch.IGestureConsumer {
		#region Constant Definitions

		/// <summary>
		/// The number of appearance properties to serialize.  This count excludes the Appearance property which is a special case.
		/// </summary>
		private const int AppearancePropertyCount = 7;

		// These indexes must correspond to the appearance contexts (and data members)
		// in UltraTimelineViewAppearanceContext.
		private const int AppearanceIndex							= 0;
		/// <summary>
		/// These values index appearanceHolders. Changing one without changing
		/// UltraTimelineViewAppearanceContext pairs a property with the wrong appearance.
		/// </summary>
		private const int ColumnHeaderAppearanceIndex				= 1;
		private const int OwnerHeaderAppearanceIndex				= 2;
		private const int NonWorkingHourAppearanceIndex			= 3;
		private const int SelectedDateTimeRangeAppearanceIndex		= 4;
		private const int WorkingHourAppearanceIndex				= 5;
		private const int ActiveOwnerHeaderAppearanceIndex			= 6;
		private const TimelineViewColumnScrollBarVisibility defaultColumnScrollBarVisibility	= TimelineViewColumnScrollBarVisibility.Show;
		private const TimelineViewOwnerScrollBarVisibility defaultOwnerScrollBarVisibility		= TimelineViewOwnerScrollBarVisibility.ShowOnlyWhenNeeded;
		internal const TimelineViewColumnSizing defaultColumnSizing	= TimelineViewColumnSizing.Header;
		internal const TimelineViewColumnAutoSizing defaultColumnAutoSizing	= TimelineViewColumnAutoSizing.PrimaryIntervalOnly;
		private const TimelineViewOwnerSizing defaultOwnerSizing	= TimelineViewOwnerSizing.HeaderOrRow;
		private const int defaultActualMinimumRowResizeHeight		= 20;
		internal const int defaultActualMinimumColumnResizeWidth	= 20;
		private const TimelineViewActivityScrollButtonVisibility defaultActivityScrollButtonVisibility	= TimelineViewActivityScrollButtonVisibility.Show;
		private const bool defaultAutoAppointmentCreate				= true;
		private const bool defaultAutoAppointmentDialog				= true;
		private const bool defaultAllowAppointmentResize			= true;
        #endregion // Constant Definitions

        #region Member Variables

        private TimelineView.Section508.AccessibleObjectManager accessibleObjectManager = null;
        private Infragistics.Shared.UltraLicense license = null;

		// This contains the entire element tree for the control.
		TimelineView.UltraTimelineViewUIElement		controlElement				= null;		
		TimelineViewEventManager					eventManager				= null;
		TimelineViewAppearanceManager				appearanceManager			= null;
		TimelineViewMetrics							metrics						= null;
		private DateTimeIntervalsCollectionBase		visibleIntervals			= null;
		UltraTimelineViewKeyActionMappings			keyActionMappings			= null;
		Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.TimelineViewUIActionNotifier uIActionNotifier = null;
		TimelineViewScrollManager					scrollManager				= null;
		Owner										activeOwner					= null;
		DateTimeIntervalsCollection					additionalIntervals			= null;

		// Individual appearance properties.
		//
		AppearanceHolder[]							appearanceHolders			= null;
		int											activityHeight				= 0;
		TimelineViewAppointmentVisibility			appointmentVisibility		= TimelineViewAppointmentVisibility.Default;
		TimelineViewActivityToolTipVisibility		appointmentToolTipVisibility= TimelineViewActivityToolTipVisibility.Default;
		bool										autoAppointmentCreate		= defaultAutoAppointmentCreate;
		bool										autoAppointmentDialog		= defaultAutoAppointmentDialog;
		TimelineViewColumnAutoSizing				columnAutoSizing			= defaultColumnAutoSizing;
		Nullable<System.Drawing.Size>				columnHeaderImageSize		= null;
		bool										columnHeaderImageVisible	= true;
		TimelineViewColumnScrollBarVisibility		columnScrollBarVisibility	= defaultColumnScrollBarVisibility;
		TimelineViewColumnSizing					columnSizing				= defaultColumnSizing;
		int											columnWidth					= 0;
		TimelineViewHolidayVisibility				holidayVisibility			= TimelineViewHolidayVisibility.ShowForUnassignedOwner;
		TimelineViewActivityToolTipVisibility		holidayToolTipVisibility	= TimelineViewActivityToolTipVisibility.Default;
		TimelineViewOwnerGroupingStyle				ownerGroupingStyle			= TimelineViewOwnerGroupingStyle.Default;
		Nullable<System.Drawing.Size>				ownerHeaderImageSize		= null;
		bool										ownerHeaderImageVisible		= true;
		DefaultableBoolean							ownerHeadersVisible			= DefaultableBoolean.Default;
		TextOrientationInfo							ownerHeaderTextOrientation	= null;
		TextOrientationInfo							defaultOwnerHeaderTextOrientation	= null;
		TimelineViewOwnerScrollBarVisibility		ownerScrollBarVisibility	= defaultOwnerScrollBarVisibility;
		int											maximumOwnersInView			= 0;
		TimeSpan									minimumActivityDuration		= TimeSpan.Zero;
		int											minimumColumnResizeWidth	= 0;
		int											minimumRowResizeHeight		= 0;
		TimelineViewOwnerSizing			 			ownerSizing					= defaultOwnerSizing;		
		DateTimeInterval							primaryInterval				= null;
		TimeInterval								defaultPrimaryInterval		= null;
		DateTimeRange								selectedDateTimeRange		= null;
		SelectionStrategyNone						ownerSelectionStrategy		= null;
		Infragistics.Win.UltraWinSchedule.TimelineView.HorizontalScrollSettings
													hScrollSettings				= null;
		SelectionStrategyContiguous					timeSlotSelectionStrategy	= null;
		Infragistics.Win.UltraWinSchedule.TimelineView.SelectionManager
													selectionManager			= null;
		DefaultableBoolean							synchronizeWithActiveDay	= DefaultableBoolean.Default;
		Infragistics.Win.UltraWinSchedule.TimelineView.EmbeddableEditorManager 
													embeddableEditorManager		= null;
		Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentDisplaySettings 
													appointmentDisplaySettings	= null;
		DefaultableBoolean alignActivityWithPrimaryInterval = DefaultableBoolean.Default;
		TimelineViewActivityScrollButtonVisibility	activityScrollButtonVisibility = defaultActivityScrollButtonVisibility;
		Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentResizingManager
													appointmentResizingManager	= null;
		bool										allowAppointmentResize		= defaultAllowAppointmentResize;
		TimelineViewAppointmentDragMode				appointmentDragMode			= TimelineViewAppointmentDragMode.Default;
		Nullable<TimeSpan>							minimumAppointmentResizeDuration = null;
		TimelineView.AppointmentDragManager	appointmentDragManager	= null;
		private TabNavigation tabNavigation	= TabNavigation.Default;
		private _TabNavigationCache tabNavigationCache = null;
		PanDragSelectionInfo panDragSelectionInfo = null;
		
		#endregion // Member Variables

		#region Accessibility

		/// <summary>
		/// The manager is created on first use and reused after that, so every caller shares one
		/// instance.
		/// </summary>
		internal TimelineView.Section508.AccessibleObjectManager AccessibleObjectManager
		{
			get
			{
				if (this.accessibleObjectManager == null)
					this.accessibleObjectManager = new TimelineView.Section508.AccessibleObjectManager(this);

				return this.accessibleObjectManager;
			}
		}

		/// <summary>
		/// Creates the accessible object for the control.
		/// </summary>
		/// <returns>A new accessible object for this control.</returns>
		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new TimelineViewAccessibleObject(this);
		}

		internal void AccessibilityNotifyClientsInternal(AccessibleEvents accEvent, int childID)
		{
			// Notifications are dropped until a window handle exists and once disposal begins, so
			// early or late calls do nothing.
			if (this.IsDisposed || this.Disposing || !this.IsHandleCreated)
				return;

			// Focus notifications are only sent while the control has the focus.
			if (accEvent == AccessibleEvents.Focus && !this.Focused)
				return;

			base.AccessibilityNotifyClients(accEvent, childID);
		}

		#endregion // Accessibility

		#region ITimelineControl

		UltraScheduleControlBase ITimelineControl.Control
		{
			get { return this; }
		}

		UltraScheduleControlRoleBase ITimelineControl.ComponentRole
		{
			// The cast yields null if the component role is not an UltraTimelineViewRole. The
			// GetRole members below dereference the result without a null check.
			get { return base.ComponentRole as UltraTimelineViewRole; }
		}

		UIRole ITimelineControl.GetRole(TimelineViewApplicationStylingRole roleId)
		{
			UltraTimelineViewRole role = base.ComponentRole as UltraTimelineViewRole;
			return role.GetRole(roleId);
		}

		UIRole ITimelineControl.GetRole(int roleId)
		{
			UltraTimelineViewRole role = base.ComponentRole as UltraTimelineViewRole;
			// The cast to the base ComponentRole chooses the integer overload of GetRole, not the
			// TimelineViewApplicationStylingRole one.
			return ((Infragistics.Win.AppStyling.ComponentRole)role).GetRole(roleId);
		}

		UIRole ITimelineControl.ControlRole
		{
			get
			{
				UltraTimelineViewRole role = base.ComponentRole as UltraTimelineViewRole;
				return role.GetRole(TimelineViewApplicationStylingRole.TimelineViewControlArea);
			}
		}

		/// <summary>
		/// Only four appearance ids are mapped here. Any other id, or an appearance that was never
		/// created, leaves the passed data and flags unchanged.
		/// </summary>
		void ITimelineControl.MergeAppearance(TimelineAppearance appearanceId, ref AppearanceData appearance, ref AppearancePropFlags props)
		{
			AppearanceBase source = null;

			switch (appearanceId)
			{
				case TimelineAppearance.Main:
					// The Has check avoids creating an appearance object just to merge nothing
					// into it.
					if (this.HasAppearance)
						source = this.Appearance;
					break;
				case TimelineAppearance.DateTimeIntervalColumnHeader:
					if (this.HasColumnHeaderAppearance)
						source = this.ColumnHeaderAppearance;
					break;
				case TimelineAppearance.TimeSlotWorkingHour:
					if (this.HasWorkingHourAppearance)
						source = this.WorkingHourAppearance;
					break;
				case TimelineAppearance.TimeSlotNonWorkingHour:
					if (this.HasNonWorkingHourAppearance)
						source = this.NonWorkingHourAppearance;
					break;
			}

			if (source != null)
				source.MergeData(ref appearance, ref props);
		}

		UIElementBorderStyle ITimelineControl.BorderStyle
		{
			get { return this.BorderStyle; }
		}

		DateTimeInterval ITimelineControl.PrimaryInterval
		{
			get { return this.PrimaryInterval; }
		}

		DateTimeIntervalsCollection ITimelineControl.AdditionalIntervals
		{
			get { return this.AdditionalIntervals; }
		}

		DateTimeIntervalsCollectionBase ITimelineControl.VisibleIntervals
		{
			get { return this.VisibleIntervals; }
		}

		int ITimelineControl.ColumnWidthResolved
		{
			get { return this.ColumnWidthResolved; }
		}

		System.Drawing.Size ITimelineControl.ColumnHeaderImageSizeResolved
		{
			get { return this.ColumnHeaderImageSizeResolved; }
		}

		bool ITimelineControl.SupportsDateTimeIntervalLabels
		{
			get { return true; }
		}

		ViewStyle ITimelineControl.ViewStyleResolved
		{
			get { return this.ViewStyleResolved; }
		}

		UltraCalendarInfo ITimelineControl.CalendarInfo
		{
			get { return this.CalendarInfo; }
		}

		UltraCalendarLook ITimelineControl.CalendarLook
		{
			get { return this.CalendarLook; }
		}

		TimelineControlAppearanceManagerBase ITimelineControl.AppearanceManager
		{
			get { return this.AppearanceManager; }
		}

		void ITimelineControl.DirtyControlElement(bool invalidate)
		{
			// Dirtying is skipped until a handle exists and during disposal, so the shared engine
			// can call this at any time.
			if (this.IsHandleCreated && !this.IsDisposedOrDisposing)
				this.UIElement.DirtyChildElements(invalidate);
		}

		bool ITimelineControl.GetHorizontalScrollSettings(out TimelineView.HorizontalScrollSettings scrollSettings)
		{
			scrollSettings = null;

			// The Has check comes first so the settings object is not created only to be queried.
			// When there are no settings, the out value is null and the result is false.
			bool hasSettings = this.HasHorizontalScrollSettings;

			if (hasSettings)
				scrollSettings = this.HorizontalScrollSettings;

			return hasSettings;
		}

		TimelineMetricsBase ITimelineControl.Metrics
		{
			get { return this.Metrics; }
		}

		bool ITimelineControl.GetLogicalDayProperties(out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration)
		{
			return this.GetLogicalDayProperties(out logicalDayOffset, out logicalDayDuration);
		}

		TimelineScrollManagerBase ITimelineControl.ScrollManager
		{
			get { return this.ScrollManager; }
		}

		void ITimelineControl.RaiseColumnHeaderInitializing(ColumnHeaderInitializingEventArgs eventArgs)
		{
			this.EventManager.FireEvent(TimelineViewEventIds.ColumnHeaderInitializing, eventArgs);
		}

		bool ITimelineControl.OwnerHeadersVisibleResolved
		{
			get { return this.OwnerHeadersVisibleResolved; }
		}

		void ITimelineControl.ConfigureToolTipInfo(ref ToolTipInfo toolTipInfo, string toolTipText)
		{
			ConfigureToolTipInfo(this, ref toolTipInfo, toolTipText);
		}

		TimelineViewColumnSizing ITimelineControl.ColumnSizing
		{
			get { return this.ColumnSizing; }
		}

		int ITimelineControl.ColumnWidth
		{
			get { return this.ColumnWidth; }
			set { this.ColumnWidth = value; }
		}

		Timeline.UIActionNotification.TimelineUIActionNotifierBase ITimelineControl.UIActionNotifier
		{
			get { return this.UIActionNotifier; }
		}

		int ITimelineControl.MinimumColumnResizeWidthResolved
		{
			get { return this.MinimumColumnResizeWidthResolved; }
		}

		TimelineViewColumnAutoSizing ITimelineControl.ColumnAutoSizingResolved
		{
			get { return this.ColumnAutoSizingResolved; }
		}

		void ITimelineControl.RaiseDateNavigationButtonClicked(DateNavigationButtonClickedEventArgs eventArgs)
		{
			this.EventManager.FireEvent(TimelineViewEventIds.DateNavigationButtonClicked, eventArgs);
		}

		System.Drawing.Size ITimelineControl.ColumnHeaderTextPadding
		{
			get { return UltraTimelineView.ColumnHeaderTextPadding; }
		}

		System.Drawing.Size ITimelineControl.HeaderImagePadding
		{
			get { return UltraTimelineView.HeaderImagePadding; }
		}

		Nullable<TimelineViewHeaderTextFormatStyle> ITimelineControl.DefaultHeaderTextFormatStyle
		{
			// Null means this control supplies no default header text format, so the layout engine
			// falls back to its own.
			get { return null; }
		}

		bool ITimelineControl.AreTouchMetricsEnabled
		{
			get { return this.TouchMetricsEnabled; }
		}

		bool ITimelineControl.SupportsOnlyEvenlyDivisibleOffsets
		{
			get { return true; }
		}

		#endregion // ITimelineControl

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public UltraTimelineView() : base()
		{			
            try
            {
                // The cast gives null if the validated license is not an UltraLicense, and the
                // IUltraLicensedComponent.License getter then returns null.
                this.license = System.ComponentModel.LicenseManager.Validate(typeof(UltraTimelineView), this) as Infragistics.Shared.UltraLicense;
            }
            catch (System.IO.FileNotFoundException)
            {
                // We want to allow the control to be used in the designer of the 
                // development machine, so suppress any exceptions validating the license.
            }

			// These styles go with the control drawing itself. OptimizedDoubleBuffer stays off
			// because the control manages its own double buffering.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// By default, handle our own painting events.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
			// Right now we want to manage our own double buffering
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);

			// By default, support standard Windows behavior for clicking this control.
            this.SetStyle(ControlStyles.StandardClick, true);
			this.SetStyle(ControlStyles.StandardDoubleClick, true);  
		}

		#endregion // Constructor

		#region About

		/// <summary>
		/// A light-weight object that indicates whether this Infragistics component was installed with a valid Infragistics product that is currently licensed on the machine.
		/// </summary>
		[DesignOnly(true)]
		[LocalizedDescription("LD_UltraDayView_P_About")]
		[LocalizedCategory("LC_Design")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.ParenthesizePropertyName(true)]
		[Editor(typeof(AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public object About
		{
			get { return null; }
		}

		/// <summary>
		/// Returns the license (used by licensed controls).
		/// </summary>
		Infragistics.Shared.UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}
		#endregion // About

        #region ControlUIElement

        /// <summary>
		/// ControlUIElement is overridden to provide the control-level ui element instance for
		/// this control instance. Since container controls need to derive from specialized
		/// control ui element classes, this property is how we construct the control-level
		/// ui element.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				// The element is created on first access and kept, so the whole element tree hangs
				// off one root per control.
				if(null == this.controlElement)
					this.controlElement = new TimelineView.UltraTimelineViewUIElement(this);

				return this.controlElement;
			}
		}

		#endregion // ControlUIElement

		#region ControlAreaRole

		/// <summary>
		/// The role that describes additional visual attributes of the control area element.
		/// </summary>
		protected internal override UIRole ControlAreaRole
		{
			get
			{
				UltraTimelineViewRole role = this.ComponentRole as UltraTimelineViewRole;
				return role.GetRole(TimelineViewApplicationStylingRole.TimelineViewControlArea);
			}
		}


		#endregion // ControlAreaRole

		#region ActiveOwner

		/// <summary>
		/// Returns or sets the owner for which the scheduler is displaying schedule data. 
		/// </summary>
		[Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Owner ActiveOwner
		{
			get { return this.activeOwner; }
			set
			{
				// Changes made through the property clear the selected activities and the selected
				// date/time range, and they report no UI action.
				this.SetActiveOwnerHelper( value, Infragistics.Win.UIActionNotification.UIAction.None, DefaultableBoolean.True, true, true );
			}
		}

		/// <summary>
		/// Helper method for setting the <see cref="ActiveOwner">ActiveOwner</see> property.
		/// </summary>
		internal bool SetActiveOwnerHelper(Owner owner, Infragistics.Win.UIActionNotification.UIAction uiAction, DefaultableBoolean clearSelectedActivities, bool clearSelectedDateTimeRange, bool notify)
		{
			// Nothing happens when the owner is unchanged: no events fire and the method returns
			// true, so callers can't tell a no-op from an applied change.
			if (this.activeOwner != owner)
			{
				UltraCalendarInfo calendarInfo = this.CalendarInfo;

				// Fire the ActiveOwnerChanging event and store the action being performed.
				ActiveOwnerChangingEventArgs e = new ActiveOwnerChangingEventArgs(owner, uiAction);

				// Any value except False clears the selected activities, so Default behaves like
				// True. Handlers of ActiveOwnerChanging may still override both clear flags before
				// they are read.
				e.ClearSelectedActivities = clearSelectedActivities != DefaultableBoolean.False;
				e.ClearSelectedDateTimeRange = clearSelectedDateTimeRange;

				this.EventManager.FireEvent(TimelineViewEventIds.ActiveOwnerChanging, e);

				// A cancelled change leaves the owner, the selections and the display untouched,
				// and the false return tells callers the change was refused.
				if (e.Cancel)
					return false;

				// The owner is stored before the selections are cleared and before
				// ActiveOwnerChanged fires. Handlers of the later events therefore already see the
				// new owner.
				this.activeOwner = owner;

				// These read the flags from the event args rather than the parameters, so a
				// handler's choice takes effect.
				if (e.ClearSelectedActivities)
				{
					calendarInfo.SelectedAppointments.Clear();
					calendarInfo.SelectedHolidays.Clear();
				}
				
				if (e.ClearSelectedDateTimeRange)
					this.ClearSelectedDateTimeRange(true, uiAction);

				// Force the entire thing to be redrawn. 
				this.UIElement.DirtyChildElements(true);

				this.EventManager.FireEvent(TimelineViewEventIds.ActiveOwnerChanged, new ActiveOwnerChangedEventArgs(this.activeOwner, uiAction));

				// The ActiveOwner setter always passes true here. Internal callers can pass false
				// to skip the property-change notification, but the Changing and Changed events
				// still fire.
				if (notify)
					this.NotifyPropChange(PropertyIds.ActiveOwner);
			}

			return true;
		}


		#endregion // ActiveOwner

		#region ActiveOwnerHeaderAppearance

		/// <summary>
		/// Returns or sets the appearance for the owners that belong in the active group.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ActiveOwnerHeaderAppearance")]
		[LocalizedCategory("LC_Owners")]
		public AppearanceBase ActiveOwnerHeaderAppearance
		{
			get { return this.GetAppearance(ActiveOwnerHeaderAppearanceIndex); }
			set
			{
				// Notification happens only when SetAppearance reports a change, so assigning the
				// same appearance again raises nothing.
				bool isChanged = this.SetAppearance(ActiveOwnerHeaderAppearanceIndex, value);

				if (isChanged)
					this.NotifyPropChange(TimelineViewPropertyIds.ActiveOwnerHeaderAppearance);
			}
		}

		/// <summary>
		/// Returns a boolean value indicating if the control has an ActiveOwnerHeaderAppearance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasActiveOwnerHeaderAppearance
		{
			get { return this.GetHasAppearance(ActiveOwnerHeaderAppearanceIndex); }
		}

		/// <summary>
		/// Determines if the property should be serialized.
		/// </summary>
		/// <returns>A boolean value indicating if the property should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeActiveOwnerHeaderAppearance()
		{
			return this.GetShouldSerializeAppearance(ActiveOwnerHeaderAppearanceIndex);
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveOwnerHeaderAppearance()
		{
			this.ResetAppearance(ActiveOwnerHeaderAppearanceIndex);
		}
		#endregion //ActiveOwnerHeaderAppearance

		#region AdditionalIntervals

		/// <summary>
		/// Returns or sets the additional intervals to be displayed in addition to the primary interval.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AdditionalIntervals")]
		[LocalizedCategory("LC_DateTimeInterval")]
		[Editor("Infragistics.Win.UltraWinSchedule.TimelineView.Design.AdditionalIntervalsUITypeEditor, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral", typeof(System.Drawing.Design.UITypeEditor ) )]
		[TypeConverter(typeof(TimelineView.Design.AdditionalIntervalsTypeConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DateTimeIntervalsCollection AdditionalIntervals
		{
			get 
			{
				// The collection is created lazily, and the SubObjectPropChanged handler is
				// attached once at creation. Changes to the intervals then reach the control.
				if ( this.additionalIntervals == null )
				{
					this.additionalIntervals = new DateTimeIntervalsCollection( this );
					this.additionalIntervals.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.additionalIntervals;
			}
		}

		/// <summary>
		/// Determines if the property should be serialized.
		/// </summary>
		/// <returns>A boolean value indicating if the property should be serialized.</returns>
		protected bool ShouldSerializeAdditionalIntervals()
		{
			// If the collection was never created, there is nothing to serialize. Calling the
			// getter here would create it only to check it.
			return this.additionalIntervals != null && this.additionalIntervals.ShouldSerialize();
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		public void ResetAdditionalIntervals()
		{
			// Reset is skipped when the collection was never created, so the collection is not
			// created just to reset it.
			if ( this.additionalIntervals != null )
				this.additionalIntervals.Reset ();
		}

		#endregion // AdditionalIntervals
 
		#region AlignActivityWithPrimaryInterval

		/// <summary>
		/// Returns or sets whether activities are aligned with the primary interval.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AlignActivityWithPrimaryInterval")]
		[LocalizedCategory("LC_Activity")]
		public DefaultableBoolean AlignActivityWithPrimaryInterval
		{
			get { return this.alignActivityWithPrimaryInterval; }
			set
			{
				if ( value != this.alignActivityWithPrimaryInterval )
				{
					this.alignActivityWithPrimaryInterval = value;
					this.NotifyPropChange( TimelineViewPropertyIds.AlignActivityWithPrimaryInterval );
				}
			}
		}

		/// <summary>
		/// Determines if the property should be serialized.
		/// </summary>
		/// <returns>A boolean value indicating if the property should be serialized.</returns>
		protected bool ShouldSerializeAlignActivityWithPrimaryInterval()
		{
			return this.alignActivityWithPrimaryInterval != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		public void ResetAlignActivityWithPrimaryInterval()
		{
			this.AlignActivityWithPrimaryInterval = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="AlignActivityWithPrimaryInterval"/> property.
		/// </summary>
		[Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool AlignActivityWithPrimaryIntervalResolved
		{ 
			get 
			{ 
				DefaultableBoolean aawpi = this.AlignActivityWithPrimaryInterval;
				
				// Only an explicit True enables alignment, so Default resolves to false.
				return aawpi == DefaultableBoolean.True; 
			}
		}


		#endregion // AlignActivityWithPrimaryInterval

		#region Appearance

		/// <summary>
		/// Returns or sets the default appearance for time intervals displayed within the timeline view.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_Appearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase Appearance
		{
			get { return this.GetAppearance( AppearanceIndex); }
			set 
			{ 
				// As with the other appearances, an unchanged assignment raises no property
				// change.
				bool isChanged = this.SetAppearance( AppearanceIndex, value);

				if ( isChanged )
					this.NotifyPropChange(TimelineViewPropertyIds.Appearance);
			}
		}

		/// <summary>
		/// Returns a boolean value indicating if the control has an Appearance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasAppearance
		{
			get { return this.GetHasAppearance( AppearanceIndex ); }
		}

		/// <summary>
		/// Determines if the property should be serialized.
		/// </summary>
		/// <returns>A boolean value indicating if the property should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAppearance()
		{
			return this.GetShouldSerializeAppearance( AppearanceIndex );
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance()
		{
			this.ResetAppearance( AppearanceIndex );
		}

		#endregion // Appearance

		#region ActivityHeight
		/// <summary>
		/// Gets/Sets the height of an activity rectangle in the TimelineView control.
		/// </summary>
		/// <remarks>
		/// When the value is 0, the height is taken from the control's metrics.
		/// </remarks>
		[LocalizedDescription("LD_UltraTimelineView_ActivityHeight")]
		[LocalizedCategory("LC_Activity")]
		public int ActivityHeight
		{
			get
			{
				return this.activityHeight;
			}
			set
			{
				if ( value != this.activityHeight )
				{
					this.activityHeight = value;
					
					this.NotifyPropChange( TimelineViewPropertyIds.ActivityHeight );
				}
			}
		}

		/// <summary>
		/// Determines if the property should be serialized.
		/// </summary>
		/// <returns>A boolean value indicating if the property should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeActivityHeight()
		{
			// Zero is the default ("use metrics"), so only a nonzero height is serialized.
			return this.activityHeight != 0;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActivityHeight()
		{
			this.ActivityHeight = 0;
		}


		/// <summary>
		/// Resolves the ActivityHeight property
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ActivityHeightResolved
		{
			get
			{
				// A nonzero height is adjusted for touch mode. Zero means the height comes from
				// the metrics, which are not adjusted again here.
				return this.activityHeight != 0 ? this.AdjustForTouchMode(this.activityHeight) : this.Metrics.ActivityHeight;
			}
		}
		#endregion ActivityHeight

		#region AllowAppointmentResize
		/// <summary>
		/// Returns or sets a boolean indicating if appointments can be resized.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AllowAppointmentResize")]
		[LocalizedCategory("LC_UserInteraction")]
		public bool AllowAppointmentResize
		{
			get
			{
				return this.allowAppointmentResize;
			}
			set
			{
				if(value != this.allowAppointmentResize)
				{
					this.allowAppointmentResize = value;
					this.NotifyPropChange(TimelineViewPropertyIds.AllowAppointmentResize);
				}
			}
		}

		/// <summary>
		/// Determines if the property should be serialized.
		/// </summary>
		/// <returns>A boolean value indicating if the property should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAllowAppointmentResize()
		{
			// The default is true, so only false is written.
			return !this.allowAppointmentResize;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowAppointmentResize()
		{
			this.AllowAppointmentResize = defaultAllowAppointmentResize;
		}

		#endregion // AllowAppointmentResize

		#region AppointmentDragMode

		/// <summary>
		/// Returns or sets how appointments can be dragged in the control.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentDragMode")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimelineViewAppointmentDragMode AppointmentDragMode 
		{
			get 
			{
				return this.appointmentDragMode;
			}
			set
			{
				if ( value != this.appointmentDragMode )
				{
					this.appointmentDragMode = value;
					this.NotifyPropChange(TimelineViewPropertyIds.AppointmentDragMode);
				}
			}
		}

		/// <summary>
		/// Determines if the property should be serialized.
		/// </summary>
		/// <returns>A boolean value indicating if the property should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAppointmentDragMode()
		{
			return this.appointmentDragMode != TimelineViewAppointmentDragMode.Default;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppointmentDragMode()
		{
			this.AppointmentDragMode = TimelineViewAppointmentDragMode.Default;
		}

		/// <summary>
		/// Returns the resolved <see cref="TimelineViewAppointmentDragMode"/>
		/// </summary>
		[Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimelineViewAppointmentDragMode AppointmentDragModeResolved
		{
			get 
			{
				// Default resolves to AcrossOwners, so dragging is allowed unless NotAllowed is set
				// explicitly.
				return this.appointmentDragMode != TimelineViewAppointmentDragMode.Default 
					? this.appointmentDragMode : TimelineViewAppointmentDragMode.AcrossOwners; 
			}
		}

		internal bool AllowAppointmentDrag
		{
			get { return this.AppointmentDragModeResolved != TimelineViewAppointmentDragMode.NotAllowed; }
		}

		#endregion // AppointmentDragMode

		#region AppointmentDisplaySettings
		/// <summary>
		/// Returns the AppointmentDisplaySettings object
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraTimelineView_AppointmentDisplaySettings")]
		[LocalizedCategory("LC_Activity")]
		public TimelineView.AppointmentDisplaySettings AppointmentDisplaySettings
		{
			get 
			{
				// This is created lazily and handled like AdditionalIntervals, so changes made
				// through its properties raise notifications on this control.
				if ( this.appointmentDisplaySettings == null )
				{
					this.appointmentDisplaySettings = new TimelineView.AppointmentDisplaySettings();
					this.appointmentDisplaySettings.SubObjectPropChanged += this.SubObjectPropChangeHandler; 
				}

				return this.appointmentDisplaySettings;
			}
		}
		#endregion //AppointmentDisplaySettings
	}
}
