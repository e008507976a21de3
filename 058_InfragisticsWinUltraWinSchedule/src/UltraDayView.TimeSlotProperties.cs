#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;
using System.Reflection;
using Infragistics.Shared;
using System.Resources;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
    public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient, Infragistics.Win.Touch.IGestureConsumer
    {
        #region Implementation Overrideables
        
        #region SelectedVisibleDayAppearance
        /// <summary>
        /// Used to reset the value of the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSelectedVisibleDayAppearance()
        {
            // Reset is skipped when no appearance has been assigned, so a holder is never created
            // just to be reset.
            if (this.HasSelectedVisibleDayAppearance)
            {
                this.selectedVisibleDayAppearanceHolder.Reset();
            }
        }
        #endregion SelectedVisibleDayAppearance

        #region SelectedTimeSlotAppearance

        /// <summary>
        /// The appearance used to display selected time slots.
        /// </summary>
        /// <remarks>
        /// <para>When an appearance is assigned to this property, it is used instead of the standard default appearance (and completely ignores
        /// the appearance at the <see cref="UltraCalendarInfo.Appearance"/> level). However, properties which are not
        /// explicitly set on this appearance will inherit settings from the <see cref="UltraCalendarInfo.Appearance"/> level. If a property
        /// is not explictly set, at any level, the standard default appearance will be used.</para>
        /// <para><seealso cref="SelectedVisibleDayAppearance"/></para>
        /// </remarks>
        [LocalizedDescription("LD_UltraDayView_P_SelectedTimeSlotAppearance")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase SelectedTimeSlotAppearance
        {
            get
            {
                if (null == this.selectedTimeSlotAppearanceHolder)
                {
                    this.selectedTimeSlotAppearanceHolder = new AppearanceHolder();
                    // The handler is attached only when the holder is created, so it is hooked
                    // exactly once for the life of the holder; the getter and setter both create
                    // holders this way.
                    this.selectedTimeSlotAppearanceHolder.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                }

                this.selectedTimeSlotAppearanceHolder.Collection = this.Appearances;
                return this.selectedTimeSlotAppearanceHolder.Appearance;
            }
            set
            {
                // The body runs when there is no holder yet, when the holder has no appearance, or
                // when the value differs, so assigning the same appearance to an unset holder
                // still runs the assignment and raises the change notification.
                if (this.selectedTimeSlotAppearanceHolder == null || !this.selectedTimeSlotAppearanceHolder.HasAppearance || value != this.selectedTimeSlotAppearanceHolder.Appearance)
                {
                    // Lazy load
                    if (null == this.selectedTimeSlotAppearanceHolder)
                    {
                        this.selectedTimeSlotAppearanceHolder = new AppearanceHolder();
                        this.selectedTimeSlotAppearanceHolder.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }

                    // The holder's collection is reassigned on every access so the appearance
                    // resolves against the current Appearances collection, even if that collection
                    // was replaced after the holder was created.
                    this.selectedTimeSlotAppearanceHolder.Collection = this.Appearances;
                    this.selectedTimeSlotAppearanceHolder.Appearance = value;
                    this.Invalidate();

                    this.NotifyPropChange(PropertyIds.SelectedTimeSlotAppearance);
                }
            }
        }

        /// <summary>
        /// Returns true if the <see cref="SelectedTimeSlotAppearance"/> property has been set to a non-null value since it was initialized.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasSelectedTimeSlotAppearance
        {
            get { return null != this.selectedTimeSlotAppearanceHolder && this.selectedTimeSlotAppearanceHolder.HasAppearance; }
        }

        /// <summary>
        /// Used to serialize the property.
        /// </summary>
        protected bool ShouldSerializeSelectedTimeSlotAppearance()
        {
            // Only holders that carry an appearance and have something to write are serialized.
            return this.HasSelectedTimeSlotAppearance && this.selectedTimeSlotAppearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSelectedTimeSlotAppearance()
        {
            // Reset is skipped when no appearance has been assigned, so a holder is never created
            // just to be reset.
            if (this.HasSelectedTimeSlotAppearance)
            {
                this.selectedTimeSlotAppearanceHolder.Reset();
            }
        }
        #endregion SelectedTimeSlotAppearance

        #region SelectedTimeSlotRange
        /// <summary>
        /// Returns the currently selected time slot range.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SelectedTimeSlotRange SelectedTimeSlotRange
        {
            get
            {
                // The range is created lazily on first read, so this getter never returns null.
                if (this.selectedTimeSlotRange == null)
                    this.SetDefaultSelectedTimeSlotRange();

                return this.selectedTimeSlotRange;
            }
        }
        #endregion SelectedTimeSlotRange

        #region SelectedVisibleDays

        /// <summary>
        /// Returns a read/write collection of selected visible days. The selected visible days must also exist in 
        /// the <see cref="VisibleDays"/> collection; an exception will be thrown if an attempt is made to assign 
        /// a date to an element in the collection that does not exist in the <see cref="VisibleDays"/> collection.
        /// </summary>
        [LocalizedDescription("LD_UltraDayView_P_SelectedVisibleDays")]
        [LocalizedCategory("LC_Misc")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VisibleDaysCollection SelectedVisibleDays
        {
            get
            {
                // This collection is created without a SubObjectPropChanged hook, unlike
                // VisibleDays, so changes to the selection are not forwarded through
                // SubObjectPropChangeHandler.
                if (null == this.selectedVisibleDays)
                {
                    this.selectedVisibleDays = new VisibleDaysCollection(this);
                }

                return this.selectedVisibleDays;
            }
        }
        #endregion // SelectedVisibleDays

        #region ShowOwnerHeader
        /// <summary>
        /// Determines the display for the header of the day columns.
        /// </summary>
        /// <remarks>When owner grouping is desired, this property determines whether or not the owner is displayed above the day header.</remarks>
        [LocalizedDescription("LD_P_ShowOwnerHeader")]
        [LocalizedCategory("LC_Appearance")]
        public DefaultableBoolean ShowOwnerHeader
        {
            get { return this.showOwnerHeader; }
            set
            {
                if (value != this.showOwnerHeader)
                {
                    // The equality check runs before validation, so only a changed value is
                    // checked; a value outside DefaultableBoolean throws here.
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new ArgumentOutOfRangeException("ShowOwnerHeader");

                    this.showOwnerHeader = value;
                    this.ControlUIElement.DirtyChildElements();
                    this.NotifyPropChange(PropertyIds.ShowOwnerHeader);
                }
            }
        }

        /// <summary>
        /// Indicates if the <see cref="ShowOwnerHeader"/> property should be persisted. This method is provided for VS to
        /// indicate if the property should be serialized.
        /// </summary>
        /// <remarks>This method should only be called when you are using <see cref="System.ComponentModel.DesignerSerializationVisibility.Content"/> for
        /// the <see cref="ShowOwnerHeader"/>.</remarks>
        protected bool ShouldSerializeShowOwnerHeader()
        {
            return this.showOwnerHeader != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resets <see cref="ShowOwnerHeader"/> to its default value: <see cref="DefaultableBoolean.Default"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetShowOwnerHeader()
        {
            this.ShowOwnerHeader = DefaultableBoolean.Default;
        }

        /// <summary>
        /// Returns the actual header settings for day columns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowOwnerHeaderResolved
        {
            get
            {
                // With no grouping there is no owner to display, so the explicit ShowOwnerHeader
                // setting is ignored and false is always returned.
                if (this.groupingStyle == DayViewGroupingStyle.NoGrouping)
                    return false;

                switch (this.showOwnerHeader)
                {
                    case DefaultableBoolean.True:
                        return true;

                    case DefaultableBoolean.False:
                        return false;
                }

                // Default and any other value resolve to showing the owner header once grouping is
                // on.
                return true;
            }
        }
        #endregion // ShowOwnerHeader

        #region TimeSlotDescriptorAppearance

        /// <summary>
        /// The appearance used to display time slot descriptors.
        /// </summary>
        /// <remarks>
        /// <para>When an appearance is assigned to this property, it is used instead of the standard default appearance (and completely ignores
        /// the appearance at the <see cref="UltraCalendarInfo.Appearance"/> level). However, properties which are not
        /// explicitly set on this appearance will inherit settings from the <see cref="UltraCalendarInfo.Appearance"/> level. If a property
        /// is not explictly set, at any level, the standard default appearance will be used.</para>
        /// <para><seealso cref="SelectedVisibleDayAppearance"/></para>
        /// </remarks>
        [LocalizedDescription("LD_UltraDayView_P_TimeSlotDescriptorAppearance")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase TimeSlotDescriptorAppearance
        {
            get
            {
                if (null == this.timeSlotDescriptorAppearanceHolder)
                {
                    this.timeSlotDescriptorAppearanceHolder = new AppearanceHolder();
                    this.timeSlotDescriptorAppearanceHolder.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                }
                this.timeSlotDescriptorAppearanceHolder.Collection = this.Appearances;
                return this.timeSlotDescriptorAppearanceHolder.Appearance;
            }
            set
            {
                // Same rule as the other appearance setters: the body runs when there is no
                // holder, when the holder has no appearance, or when the value differs from the
                // current one.
                if (this.timeSlotDescriptorAppearanceHolder == null || !this.timeSlotDescriptorAppearanceHolder.HasAppearance || value != this.timeSlotDescriptorAppearanceHolder.Appearance)
                {
                    // Lazy load
                    if (null == this.timeSlotDescriptorAppearanceHolder)
                    {
                        this.timeSlotDescriptorAppearanceHolder = new AppearanceHolder();
                        this.timeSlotDescriptorAppearanceHolder.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }

                    this.timeSlotDescriptorAppearanceHolder.Collection = this.Appearances;
                    this.timeSlotDescriptorAppearanceHolder.Appearance = value;
                    this.Invalidate();

                    this.NotifyPropChange(PropertyIds.TimeSlotDescriptorAppearance);
                }
            }
        }

        /// <summary>
        /// Returns true if the <see cref="TimeSlotDescriptorAppearance"/> property has been set to a non-null value since it was initialized.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasTimeSlotDescriptorAppearance
        {
            get { return null != this.timeSlotDescriptorAppearanceHolder && this.timeSlotDescriptorAppearanceHolder.HasAppearance; }
        }

        /// <summary>
        /// Used to serialize the property.
        /// </summary>
        protected bool ShouldSerializeTimeSlotDescriptorAppearance()
        {
            return this.HasTimeSlotDescriptorAppearance && this.timeSlotDescriptorAppearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTimeSlotDescriptorAppearance()
        {
            // Reset is skipped when no appearance has been assigned, so a holder is never created
            // just to be reset.
            if (this.HasTimeSlotDescriptorAppearance)
            {
                this.timeSlotDescriptorAppearanceHolder.Reset();
            }
        }
        #endregion TimeSlotDescriptorAppearance

        #region TimeSlotInterval

        /// <summary>
        /// Used to specify the interval of time displayed by a <see cref="UltraDayView"/> element.
        /// </summary>
        /// <remarks>
        /// <p class="body">The <b>TimeSlotInterval</b> property is used to affect the number of <see cref="TimeSlot"/> instances
        /// that reside in the <see cref="TimeSlotsCollection"/> owned by the <b>UltraDayView</b>.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraDayView_P_TimeSlotInterval")]
        [LocalizedCategory("LC_Appearance")]
        public TimeSlotInterval TimeSlotInterval
        {
            get { return this.timeSlotInterval; }
            set
            { 
                if (value != this.timeSlotInterval)
                {
                    // An undefined enum value throws before anything changes, so the stored
                    // interval and the slots stay as they were.
                    if (!Enum.IsDefined(typeof(TimeSlotInterval), value))
                        throw new ArgumentException();

                    this.timeSlotInterval = value;

					// The flag passed to DirtyTimeSlots is true only when a time slot collection
					// already exists and was built for a different interval; before the collection
					// is first created there is nothing to rebuild, so false is passed.
					bool areTimeSlotsAlreadyCreated = null != this.timeSlots && this.timeSlots.TimeSlotInterval != value;
					this.DirtyTimeSlots( areTimeSlotsAlreadyCreated );
					
					
                    this.ControlUIElement.DirtyChildElements();
                    this.NotifyPropChange(PropertyIds.TimeSlotInterval);
                }
            }
        }

        /// <summary>
        /// Used to serialize the property.
        /// </summary>
        protected bool ShouldSerializeTimeSlotInterval()
        {
            // FifteenMinutes is the default value, so only other intervals are written by the
            // designer.
            return TimeSlotInterval.FifteenMinutes != this.timeSlotInterval;
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        public void ResetTimeSlotInterval()
        {
            this.TimeSlotInterval = TimeSlotInterval.FifteenMinutes;
        }
        #endregion TimeSlotInterval

        #region TimeSlots

        /// <summary>
        /// Returns a read-only collection of <see cref="TimeSlot"/> instances that are being displayed by the control.
        /// </summary>
        [LocalizedDescription("LD_UltraDayView_P_TimeSlots")]
        [LocalizedCategory("LC_Appearance")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSlotsCollection TimeSlots
        {
            get 
            {
                if (null == this.timeSlots)
                {
					this.timeSlots = new TimeSlotsCollection( this, this.timeSlotInterval );
					
					// The child elements are verified as soon as the collection exists, so a
					// layout built before the slots existed is brought up to date.
					if ( null != this.mainElement )
						this.mainElement.VerifyChildElements( true );

					// Hook up the prop change handler when the time slot collection is created.
					// 
					this.timeSlots.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
                }
                return this.timeSlots; 
            }
        }
        #endregion TimeSlots

        #region UIElement

        /// <summary>
        /// Returns the main UIElement for the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraDayViewUIElement UIElement
        {
            get 
            {
				UIElement uiElement = this.ControlUIElement;

				// If the element has not been laid out yet, it is given the control's full client
				// size so callers never receive an empty rectangle.
				if ( uiElement.Rect.IsEmpty )
					uiElement.Rect = new Rectangle( Point.Empty, this.Size );

				// Returns null if the control element is not an UltraDayViewUIElement.
				return uiElement as UltraDayViewUIElement;
			}
        }
        #endregion UIElement
        
        #region VisibleDays

        /// <summary>
        /// Returns a read/write collection of visible days.
        /// </summary>
        [LocalizedCategory("LC_Misc")]
        [Browsable (false)]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public VisibleDaysCollection VisibleDays
        { 
            get 
            {
                if (null == this.visibleDays)
                {
                    this.visibleDays = new VisibleDaysCollection(this);
                    this.visibleDays.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

                    UltraCalendarInfo calendarInfo = this.CalendarInfo;

                    // Since we didn't have an existing list of days, we need to make sure that at
                    // least one day is visible.
                    if (this.visibleDays.Count == 0)
                        this.visibleDays.Add(calendarInfo.ActiveDay);
                }

                return this.visibleDays;
            }
        }
        #endregion // VisibleDays

        #region WorkingHourTimeSlotAppearance

        /// <summary>
        /// The appearance used to display working-hour time slots.
        /// </summary>
        /// <remarks>
        /// <para>When an appearance is assigned to this property, it is used instead of the standard default appearance (and completely ignores
        /// the appearance at the <see cref="UltraCalendarInfo.Appearance"/> level). However, properties which are not
        /// explicitly set on this appearance will inherit settings from the <see cref="UltraCalendarInfo.Appearance"/> level. If a property
        /// is not explictly set, at any level, the standard default appearance will be used.</para>
        /// <para><seealso cref="SelectedVisibleDayAppearance"/></para>
        /// </remarks>
        [LocalizedDescription("LD_UltraDayView_P_WorkingHourTimeSlotAppearance")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase WorkingHourTimeSlotAppearance
        {
            get
            {
                if (null == this.workingHourTimeSlotAppearanceHolder)
                {
                    this.workingHourTimeSlotAppearanceHolder = new AppearanceHolder();
                    this.workingHourTimeSlotAppearanceHolder.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                }
                this.workingHourTimeSlotAppearanceHolder.Collection = this.Appearances;
                return this.workingHourTimeSlotAppearanceHolder.Appearance;
            }
            set
            {
                // Same rule as the other appearance setters: the body runs when there is no
                // holder, when the holder has no appearance, or when the value differs from the
                // current one.
                if (this.workingHourTimeSlotAppearanceHolder == null || !this.workingHourTimeSlotAppearanceHolder.HasAppearance || value != this.workingHourTimeSlotAppearanceHolder.Appearance)
                {
                    // Lazy load
                    if (null == this.workingHourTimeSlotAppearanceHolder)
                    {
                        this.workingHourTimeSlotAppearanceHolder = new AppearanceHolder();
                        this.workingHourTimeSlotAppearanceHolder.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }

                    this.workingHourTimeSlotAppearanceHolder.Collection = this.Appearances;
                    this.workingHourTimeSlotAppearanceHolder.Appearance = value;
                    this.Invalidate();

                    this.NotifyPropChange(PropertyIds.WorkingHourTimeSlotAppearance);
                }
            }
        }

        /// <summary>
        /// Returns true if the <see cref="WorkingHourTimeSlotAppearance"/> property has been set to a non-null value since it was initialized.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasWorkingHourTimeSlotAppearance
        {
            get { return null != this.workingHourTimeSlotAppearanceHolder && this.workingHourTimeSlotAppearanceHolder.HasAppearance; }
        }

        /// <summary>
        /// Used to serialize the property.
        /// </summary>
        protected bool ShouldSerializeWorkingHourTimeSlotAppearance()
        {
            return this.HasWorkingHourTimeSlotAppearance && this.workingHourTimeSlotAppearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetWorkingHourTimeSlotAppearance()
        {
            // Reset is skipped when no appearance has been assigned, so a holder is never created
            // just to be reset.
            if (this.HasWorkingHourTimeSlotAppearance)
            {
                this.workingHourTimeSlotAppearanceHolder.Reset();
            }
        }
        #endregion WorkingHourTimeSlotAppearance

		#region TabNavigation

		/// <summary>
		/// Specifies where the keyboard focus can move from this control using tab keys.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_TabNavigation")]
		[LocalizedCategory("LC_Behavior")]
		public TabNavigation TabNavigation
		{
			get
			{
				return this.tabNavigation;
			}
			set
			{
				if ( value != this.tabNavigation )
				{
					this.tabNavigation = value;
					this.NotifyPropChange( PropertyIds.TabNavigation );
				}
			}
		}

		/// <summary> 
		/// Returns a boolean indicating whether the property needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeTabNavigation()
		{
			return this.tabNavigation != TabNavigation.Default;
		}

		/// <summary> 
		/// Resets the value of the property to its default value which is TabNavigation.Default
		/// </summary>
		protected void ResetTabNavigation()
		{
			this.TabNavigation = TabNavigation.Default;
		}

		// Interpreted value of TabNavigation
		//
		internal TabNavigation TabNavigationResolved
		{
			get
			{
				// Default resolves to NextControl, so Tab moves focus out of the control unless
				// another mode is chosen.
				return TabNavigation.Default == this.tabNavigation
					? TabNavigation.NextControl
					: this.tabNavigation;
			}
		}
		#endregion TabNavigation

		#region AppointmentEditorControl

#pragma warning disable 1591

		/// <summary>
		/// Allows you to plug in a custom AppointmentEditorControl.
		/// </summary>
		/// <remarks>
		/// <p class="body">Setting this property to any Control instance will have the effect of
		/// making the UltraAppointmentEditorForm.AppointmentEditorControl be a parent form of the UltraDayView.</p>
		/// <note type="note">The backing field for this property is of the 
		/// <see cref="System.Windows.Forms.Control"/> type to remove the dependency 
		/// on the <b>Windows Forms</b> Editors.</note>
		/// </remarks>
		[
		TypeConverter( typeof( EmbeddableEditorBase.EmbeddableEditorControlConverter ) ),
		LocalizedDescription("LDR_P_AppointmentEditorControl"),
		LocalizedCategory("LC_Behavior"),
		Obsolete("This property has been deprecated; use the AppointmentEditorComponent property instead.", false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never) // hide the property from the user level code completion
		]
		public System.Windows.Forms.Control AppointmentEditorControl
		{
			get
			{
				// The deprecated property maps onto AppointmentEditorComponent and returns null
				// when that component is not a Control.
				return AppointmentEditorComponent as System.Windows.Forms.Control;
			}
			set
			{
				this.AppointmentEditorComponent = value;
			}
		}

#pragma warning restore 1591

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppointmentEditorControl()
        {
            this.AppointmentEditorControl = null;
        }

        /// <summary>
        /// Used in serializing the property.
        /// </summary>
        /// <returns>Returns true if the property needs to be serialized, false otherwise.</returns>
        public bool ShouldSerializeAppointmentEditorControl()
        {
            // This checks the backing field, not the AppointmentEditorComponent that the getter
            // reads.
            return null != this.appointmentEditorControl;
        }

		#endregion AppointmentEditorControl

		#region IsInEditMode 

        /// <summary>
        /// Returns True if a <see cref="EmbeddableUIElementBase"/> is present in the element tree. This property is usually Reflected,
        /// or has a Private access level, do not use in user code.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsInEditMode
        {
            get
            {
                return this.EditorInfoProvider.IsInEditMode;
            }
        }

		#endregion // IsInEditMode

		#region ShowEditorButtons

		/// <summary>
		/// Specifies whether to show or hide the in-place editor buttons including the ellipsis button.
		/// </summary>
		[LocalizedDescription("LDR_P_ShowEditorButtons")]
		[LocalizedCategory("LC_Behavior")]
		public ShowEditorButtons ShowEditorButtons
		{
			get 
			{ 
				return this.showEditorButtons; 
			}
			set
			{
				// Assigning an unchanged value returns early, so an invalid value is rejected only
				// when it differs from the current one.
				if ( value == this.showEditorButtons )
					return;

                if (!Enum.IsDefined(typeof(ShowEditorButtons), value))
                    throw new ArgumentException("Invalid ShowEditorButtons value.");

				this.showEditorButtons = value;

				this.NotifyPropChange( PropertyIds.ShowEditorButtons );

				// Child elements are marked dirty after the notification, and only once the
				// control element exists.
				if (null != this.ControlUIElement)
					this.ControlUIElement.DirtyChildElements(true);
			}
		}

		/// <summary>
		/// Used to reset the property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowEditorButtons()
		{
			this.ShowEditorButtons = UltraDayView.defaultShowEditorButtons;
		}

		/// <summary>
		/// Used in serializing the property.
		/// </summary>
		/// <returns>Returns true if the property needs to be serialized, false otherwise.</returns>
		protected bool ShouldSerializeShowEditorButtons()
		{
			return this.showEditorButtons != UltraDayView.defaultShowEditorButtons;
		}
		#endregion // ShowEditorButtons

        #region AdditionalTimeZoneLabel

        /// <summary>
        /// Gets or sets the text to be displayed as header of additional TimeZone column.
        /// </summary>
        [LocalizedDescription("LD_UltraDayView_P_AdditionalTimeZoneLabel")]
        [LocalizedCategory("LC_Appearance")]
        public string AdditionalTimeZoneLabel
        {
            // A null label is normalized to an empty string on read, so Length is safe in
            // ShouldSerializeAdditionalTimeZoneLabel.
            get { if (this.additionalTimeZoneLabel == null) this.additionalTimeZoneLabel = ""; return this.additionalTimeZoneLabel; }
            set
            {
                if (value != this.additionalTimeZoneLabel)
                {
                    this.additionalTimeZoneLabel = value;
                    this.NotifyPropChange(PropertyIds.AdditionalTimeZoneLabel);

                    if (this.ControlUIElement != null)
                        this.ControlUIElement.DirtyChildElements(true);
                }
            }
        }

        /// <summary>
        /// Used in serializing the property.
        /// </summary>
        /// <returns>Returns true if the property needs to be serialized, false otherwise.</returns>
        protected bool ShouldSerializeAdditionalTimeZoneLabel()
        {
            return this.AdditionalTimeZoneLabel.Length > 0;
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAdditionalTimeZoneLabel()
        {
            this.AdditionalTimeZoneLabel = "";
        }
        #endregion AdditionalTimeZoneLabel

        #region CurrentTimeZoneLabel

        /// <summary>
        /// Gets or sets the text to be displayed as header of Current TimeZone column.
        /// </summary>
        [LocalizedDescription("LD_UltraDayView_P_CurrentTimeZoneLabel")]
        [LocalizedCategory("LC_Appearance")]
        public string CurrentTimeZoneLabel
        {
            // A null label is normalized to an empty string on read, so Length is safe in
            // ShouldSerializeCurrentTimeZoneLabel.
            get { if (this.currentTimeZoneLabel == null) this.currentTimeZoneLabel = ""; return this.currentTimeZoneLabel; }
            set
            {
                if (value != this.currentTimeZoneLabel)
                {
                    this.currentTimeZoneLabel = value;
                    this.NotifyPropChange(PropertyIds.CurrentTimeZoneLabel);

                    if (this.ControlUIElement != null)
                        this.ControlUIElement.DirtyChildElements(true);
                }
            }
        }

        /// <summary>
        /// Used in serializing the property.
        /// </summary>
        /// <returns>Returns true if the property needs to be serialized, false otherwise.</returns>
        protected bool ShouldSerializeCurrentTimeZoneLabel()
        {
            return this.CurrentTimeZoneLabel.Length > 0;
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCurrentTimeZoneLabel()
        {
            this.CurrentTimeZoneLabel = "";
        }
        #endregion CurrentTimeZoneLabel

        #region AdditionalTimeZoneUtcOffset

        /// <summary>
        /// Gets or sets the time difference between Utc time and user defined time.
        /// </summary>
        [Editor(typeof(TimeZoneUtcOffsetTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(TimeZoneUtcOffsetTypeConverter))]
        [LocalizedDescription("LD_UltraDayView_P_AdditionalTimeZoneUtcOffset")]
        [LocalizedCategory("LC_Behavior")]
        public TimeSpan AdditionalTimeZoneUtcOffset
        {
            get { return this.additionalTimeZoneUtcOffset; }
            set
            {
                if (value != this.additionalTimeZoneUtcOffset)
                {
                    // Only the whole-hour component is checked, so the accepted range is roughly
                    // -13 to +12 hours; minutes and seconds are not limited, and a span with Days
                    // set passes as long as its Hours part is in range.
                    if (value.Hours > 12 || value.Hours < -13)
                        throw new Exception( Shared.SR.GetString("LE_UltraDayView_AdditionalTimeZoneUtcOffset_InvalidTimeSpan") );

                    this.additionalTimeZoneUtcOffset = value;

                    // Passing true rebuilds slots that already exist, because the additional time
                    // zone column is derived from them.
                    this.DirtyTimeSlots(true);

                    this.NotifyPropChange(PropertyIds.AdditionalTimeZoneUtcOffset);

                    if (this.ControlUIElement != null)
                        this.ControlUIElement.DirtyChildElements(true);
                }
            }
        }

        /// <summary>
        /// Used in serializing the property.
        /// </summary>
        /// <returns>Returns true if the property needs to be serialized, false otherwise.</returns>
        protected bool ShouldSerializeAdditionalTimeZoneUtcOffset()
        {
            // A zero offset is the default and is not written by the designer.
            return this.AdditionalTimeZoneUtcOffset != TimeSpan.Zero;
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAdditionalTimeZoneUtcOffset()
        {
            this.AdditionalTimeZoneUtcOffset = TimeSpan.Zero;
        }
        #endregion AdditionalTimeZoneUtcOffset

        #region AdditionalTimeZoneVisible

        /// <summary>
        /// Gets or sets whether the additional timezone column is visible.
        /// </summary>
        [LocalizedDescription("LD_UltraDayView_P_AdditionalTimeZoneVisible")]
        [LocalizedCategory("LC_Appearance")]
        public bool AdditionalTimeZoneVisible
        {
            get { return this.additionalTimeZoneVisible; }
            set
            {
                if (value != this.additionalTimeZoneVisible)
                {
                    this.additionalTimeZoneVisible = value;

                    // Showing or hiding the second column changes the width of the descriptor
                    // area, so its cached width must be recomputed.
                    this.Metrics.TimeSlotDescriptorAreaMetrics.WidthDirty = true;

                    this.NotifyPropChange(PropertyIds.AdditionalTimeZoneVisible);

                    if (this.ControlUIElement != null)
                        this.ControlUIElement.DirtyChildElements(true);
                }
            }
        }

        /// <summary>
        /// Used in serializing the property.
        /// </summary>
        /// <returns>Returns true if the property needs to be serialized, false otherwise.</returns>
        protected bool ShouldSerializeAdditionalTimeZoneVisible()
        {
            // False is the default, so only true is written by the designer.
            return this.AdditionalTimeZoneVisible == true;
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAdditionalTimeZoneVisible()
        {
            this.AdditionalTimeZoneVisible = false;
        }
        #endregion AdditionalTimeZoneVisible

        #region AppointmentShadowVisible

        /// <summary>
        /// Returns or sets whether an appointment should be rendered with a shadow. Shadow is not displayed for View Style = Standard
        /// </summary>
        [LocalizedDescription("LD_UltraDayView_P_AppointmentShadowVisible")]
        [LocalizedCategory("LC_Appearance")]
        public DefaultableBoolean AppointmentShadowVisible
        {
            get { return this.appointmentShadowVisible; }
            set
            {
                if (value != this.appointmentShadowVisible)
                {
                    this.appointmentShadowVisible = value;
                    this.NotifyPropChange(PropertyIds.AppointmentShadowVisible);

                    if (this.ControlUIElement != null)
                        this.ControlUIElement.DirtyChildElements(true);
                }
            }
        }

        /// <summary>
        /// Used in serializing the property.
        /// </summary>
        /// <returns>Returns true if the property needs to be serialized, false otherwise.</returns>
        protected bool ShouldSerializeAppointmentShadowVisible()
        {
            return this.AppointmentShadowVisible != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppointmentShadowVisible()
        {
            this.AppointmentShadowVisible = DefaultableBoolean.Default;
        }

        /// <summary>
        /// Returns whether appointment shadows are actually displayed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AppointmentShadowVisibleResolved
        {
            get
            {
                if (this.AppointmentShadowVisible == DefaultableBoolean.True)
                    return true;
                else if (this.AppointmentShadowVisible == DefaultableBoolean.False)
                    return false;
                else
                {
                    ViewStyle viewStyle = this.ViewStyleResolved;
                    // With Default, shadows appear for every view style except Standard.
                    return  (viewStyle != ViewStyle.Standard);
                }
            }
        }
        #endregion AppointmentShadowVisible

        #region CurrentTimeIndicatorVisible

        /// <summary>
        /// Returns or sets whether the current time indicator should be visible.
        /// </summary>
        [LocalizedDescription("LD_UltraDayView_P_CurrentTimeIndicatorVisible")]
        [LocalizedCategory("LC_Appearance")]
        public DefaultableBoolean CurrentTimeIndicatorVisible
        {
            get { return this.currentTimeIndicatorVisible; }
            set
            {
                if (value != this.currentTimeIndicatorVisible)
                {
                    this.currentTimeIndicatorVisible = value;
                    this.NotifyPropChange(PropertyIds.CurrentTimeIndicatorVisible);

                    // The visibility is checked again right away, so the indicator shows or hides
                    // without waiting for another trigger.
                    this.VerifyCurrentTimeIndicatorVisibility();

                    if (this.ControlUIElement != null)
                        this.ControlUIElement.DirtyChildElements(true);
                }
            }
        }

        /// <summary>
        /// Used in serializing the property.
        /// </summary>
        /// <returns>Returns true if the property needs to be serialized, false otherwise.</returns>
        protected bool ShouldSerializeCurrentTimeIndicatorVisible()
        {
            return this.CurrentTimeIndicatorVisible != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCurrentTimeIndicatorVisible()
        {
            this.CurrentTimeIndicatorVisible = DefaultableBoolean.Default;
        }

        /// <summary>
        /// Returns whether the current time indicator is actually displayed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CurrentTimeIndicatorVisibleResolved
        {
            get
            {
                if (this.CurrentTimeIndicatorVisible == DefaultableBoolean.True)
                    return true;
                else if (this.CurrentTimeIndicatorVisible == DefaultableBoolean.False)
                    return false;
                else
                {
                    ViewStyle viewStyle = this.ViewStyleResolved;
                    // With Default, the indicator appears for every view style except Standard.
                    return  (viewStyle != ViewStyle.Standard);
                }
            }
        }
        #endregion CurrentTimeIndicatorVisible

        #region DayTextFormat

        /// <summary>
        /// Gets or sets the text format of Day Headers.
        /// </summary>
        [LocalizedDescription("LD_UltraDayView_P_DayTextFormat")]
        [LocalizedCategory("LC_Appearance")]
        public string DayTextFormat
        {
            get { return this.dayTextFormat; }
            set
            {
                if (this.dayTextFormat != value)
                {
                    this.dayTextFormat = value;

                    this.NotifyPropChange(PropertyIds.DayTextFormat);

                    if (this.ControlUIElement != null)
                        this.ControlUIElement.DirtyChildElements(true);
                }
            }
        }

        /// <summary>
        /// Used in serializing the property.
        /// </summary>
        /// <returns>Returns true if the property needs to be serialized, false otherwise.</returns>
        protected bool ShouldSerializeDayTextFormat()
        {
            // Both null and empty count as unset, so neither is written by the designer.
            return this.DayTextFormat != null && this.DayTextFormat.Length > 0;
        }

        /// <summary>
        /// Used to reset the property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDayTextFormat()
        {
            // Resetting stores an empty string, which ShouldSerializeDayTextFormat treats the same
            // as null.
            this.DayTextFormat = "";
        }
        #endregion DayTextFormat

        #region TimeSlotDescriptorLabelStyle

        /// <summary>
        /// Gets or sets the format of the Time Slot Descriptor when Time Slot Interval is less than 5 minutes.
        /// </summary>
		[LocalizedDescription("LD_UltraDayView_P_TimeSlotDescriptorLabelStyle")]
        [LocalizedCategory("LC_Appearance")]
		[DefaultValue(TimeSlotDescriptorLabelStyle.Default)]
        public TimeSlotDescriptorLabelStyle TimeSlotDescriptorLabelStyle
        {
            get
            {
                return this.timeSlotDescriptorLabelStyle;
            }
            set
            {
                if (value != this.timeSlotDescriptorLabelStyle)
                {
                    if (!Enum.IsDefined(typeof(TimeSlotDescriptorLabelStyle), value))
                        throw new ArgumentException();

                    this.timeSlotDescriptorLabelStyle = value;

                    // The label style changes the descriptor text and therefore the width of its
                    // area, so the cached width is marked for recomputation.
                    this.Metrics.TimeSlotDescriptorAreaMetrics.WidthDirty = true;

                    this.ControlUIElement.DirtyChildElements();
                    this.NotifyPropChange(PropertyIds.TimeSlotDescriptorLabelStyle);
                }
            }
        }

        /// <summary>
        /// Gets or sets the resolved value.
        /// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        public TimeSlotDescriptorLabelStyle TimeSlotDescriptorLabelStyleResolved
        {
            get
            {
                TimeSlotDescriptorLabelStyle style = this.timeSlotDescriptorLabelStyle;
                switch (style)
                {
                    case TimeSlotDescriptorLabelStyle.Default:
                        // This compares the underlying numeric value of the TimeSlotInterval enum
                        // against 5, so which intervals count as short depends on the numbers the
                        // enum assigns; below 5 every slot gets a label, otherwise only hours are
                        // labelled.
                        if ((int)this.timeSlotInterval < 5)
                            return TimeSlotDescriptorLabelStyle.EveryTimeSlot;
                        else
                            return TimeSlotDescriptorLabelStyle.HourOnly;
                }

                // Any explicit style other than Default is returned unchanged.
                return this.timeSlotDescriptorLabelStyle;
            }
        }


		#endregion //TimeSlotDescriptorLabelStyle

        #region DefaultWorkingHourTimeSlotBackColor

        /// <summary>
        /// Returns the default back color of working-hour time slots for the resolved view style.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color DefaultWorkingHourTimeSlotBackColor
        {
            get
            {
                Color color = Color.Empty;
                ViewStyle viewStyle = this.ViewStyleResolved;
                color = UltraDayView.GetDefaultTimeSlotBackColor(viewStyle, true);
                return color;
            }
        }
        #endregion DefaultWorkingHourTimeSlotBackColor

        #region DefaultNonWorkingHourTimeSlotBackColor

        /// <summary>
        /// Returns the default back color of non-working-hour time slots for the resolved view style.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color DefaultNonWorkingHourTimeSlotBackColor
        {
            get
            {
                Color color = Color.Empty;
                ViewStyle viewStyle = this.ViewStyleResolved;
                color = UltraDayView.GetDefaultTimeSlotBackColor(viewStyle, false);
                return color;
            }
        }
        #endregion DefaultNonWorkingHourTimeSlotBackColor

        #endregion Implementation Overrideables

        #region Methods
		
        #region Private and Internal

        #region GetDefaultTimeSlotBackColor

        /// <summary>
        /// Picks the default slot back colour for a view style; styles without a case of their own
        /// fall back to fixed yellow colours.
        /// </summary>
        internal static Color GetDefaultTimeSlotBackColor(ViewStyle viewStyle, bool isWorkingHour)
        {
            Color color = Color.Empty;

            switch (viewStyle)
            {
                case ViewStyle.Office2003:
                    color = isWorkingHour ? Outlook2003Colors.WorkingHourTimeSlotBackColor : Outlook2003Colors.NonWorkingHourTimeSlotBackColor;
                    break;

                case ViewStyle.VisualStudio2005:
                    color = isWorkingHour ? VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight : VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientDark;
                    break;

                // default
                default:
                    // The working-hour slots get a light yellow and the non-working-hour slots a
                    // darker olive.
                    color = isWorkingHour ? Color.FromArgb(255, 255, 191) : Color.FromArgb(181, 181, 0);
                    break;
            }

            return color;
        }
        #endregion GetDefaultTimeSlotBackColor

        #endregion // Private and Internal
        
        #endregion Methods
    }
}
