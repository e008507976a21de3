#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Touch;

using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
#endregion // Using directives


namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A Windows control that provides timeline views of an <see cref="UltraCalendarInfo"/>.
	/// </summary>
	/// <remarks>
	/// <para class="body">The <see cref="UltraTimelineView"/> provides multiple views of appointments and other calendar components. Scheduling views include a timeline that can be used for many purposes. This includes, but is not limited to, daily, weekly, and monthly scheduling.</para>
	/// </remarks>
	public partial class UltraTimelineView : ControlWithActivityBase, ITimelineControl, IUIActionNotifier
	{
		#region AppearanceDisplaySettings
	
		  #region ShouldSerializeAppointmentDisplaySettings

		/// <summary>
		/// Indicates if the AppointmentDisplaySettings property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAppointmentDisplaySettings()
		{
			// Null means the settings object was never created, so there is nothing to persist.
			// Checking the field rather than a property avoids creating the object just to ask.
			return this.appointmentDisplaySettings != null
				&& this.appointmentDisplaySettings.ShouldSerialize();
		}

		#endregion // ShouldSerializeAppointmentDisplaySettings

		#region ResetAppointmentDisplaySettings

		/// <summary>
		/// Resets the properties of the AppointmentDisplaySettings.<see cref="Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentDisplaySettings"/> to their default values.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> Serialization associated with <see cref="Infragistics.Win.AppearanceBase"/> objects is handled using a custom serializer which takes into account the <see href="UltraWinToolbars.ToolbarsManager.htm">ToolbarsManager</see>'s theme settings. This will provide a dependent control the ability to serialize only those settings that differ from the default theme values otherwise, all properties are serialized.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppointmentDisplaySettings()
		{
			// Nothing to reset if the settings object was never created.
			if (this.appointmentDisplaySettings != null)
				this.appointmentDisplaySettings.Reset();
		}

		#endregion // ResetAppointmentDisplaySettings

		#endregion // AppearanceDisplaySettings

		#region Activity

		#region AppointmentToolTipVisibility

		/// <summary>
		/// Determines if and how Appointment tooltips should be displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentToolTipVisibility")]
		[LocalizedCategory("LC_Activity")]
		public TimelineViewActivityToolTipVisibility AppointmentToolTipVisibility
		{
			get
			{
				return this.appointmentToolTipVisibility;
			}
			set
			{
				// The notification is raised only on an actual change, so assigning the same value
				// causes no refresh.
				if (this.appointmentToolTipVisibility != value)
				{
					this.appointmentToolTipVisibility = value;
					this.NotifyPropChange(TimelineViewPropertyIds.AppointmentToolTipVisibility);
				}
			}
		}

		/// <summary>
		/// Indicates if the AppointmentToolTipVisibility property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAppointmentToolTipVisibility()
		{
			return TimelineViewActivityToolTipVisibility.Default
				!= this.appointmentToolTipVisibility;
		}

		/// <summary>
		/// Resets the AppointmentToolTipVisibility property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppointmentToolTipVisibility()
		{
			this.AppointmentToolTipVisibility = TimelineViewActivityToolTipVisibility.Default;
		}

		/// <summary>
		/// Returns the resolved AppointmentToolTipVisibility value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimelineViewActivityToolTipVisibility AppointmentToolTipVisibilityResolved
		{
			get
			{
				TimelineViewActivityToolTipVisibility toolTipVisibility
					= this.AppointmentToolTipVisibility;

				if (TimelineViewActivityToolTipVisibility.Default != toolTipVisibility)
					return toolTipVisibility;

				// Default shows the tool tips in every view style.
				return
					this.ViewStyleResolved == ViewStyle.Office2007
					    ? TimelineViewActivityToolTipVisibility.Always
					    : TimelineViewActivityToolTipVisibility.Always;
			}
		}

		#endregion // AppointmentToolTipVisibility

		#region AppointmentVisibility

		/// <summary>
		/// Indicates how appointments are visible in the current display.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentVisibility")]
		[LocalizedCategory("LC_Activity")]
		public TimelineViewAppointmentVisibility AppointmentVisibility
		{
			get
			{
				return this.appointmentVisibility;
			}
			set
			{
				if (this.appointmentVisibility != value)
				{
					this.appointmentVisibility = value;
					this.NotifyPropChange(TimelineViewPropertyIds.AppointmentVisibility);
				}
			}
		}

		/// <summary>
		/// Indicates if the AppointmentVisibility property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAppointmentVisibility()
		{
			return TimelineViewAppointmentVisibility.Default
				!= this.appointmentVisibility;
		}

		/// <summary>
		/// Resets the AppointmentVisibility property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppointmentVisibility()
		{
			this.AppointmentVisibility = TimelineViewAppointmentVisibility.Default;
		}

		/// <summary>
		/// Returns the resolved AppointmentVisibility value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimelineViewAppointmentVisibility AppointmentVisibilityResolved
		{
			get
			{
				TimelineViewAppointmentVisibility appointmentVisibility = this.AppointmentVisibility;
				if (TimelineViewAppointmentVisibility.Default != appointmentVisibility)
					return appointmentVisibility;

				UltraCalendarInfo calendarInfo = this.CalendarInfo;

				// When the calendar info disallows all-day events, Default hides them. Otherwise
				// everything is shown. An explicit setting overrides this.
				if (false == calendarInfo.AllowAllDayEvents)
					return TimelineViewAppointmentVisibility.HideAllDayEvents;

				return TimelineViewAppointmentVisibility.Show;
			}
		}

		#endregion // AppointmentVisibility

		#region AutoAppointmentCreate

		/// <summary>
		/// Determines if a default Appointment will be created automatically when a <see cref="DateTimeRange"/> is selected.
		/// </summary>
		/// <remarks>
		/// <para class="body">When this property is set to <see langword="true"/>, double clicking a <see cref="DateTimeRange"/> within the <see cref="UltraTimelineView"/> will result in a new Appointment being created within with specified range.</para>
		/// <para class="note"><b>Note:</b> After the Appointment has been created, double-clicking the Appointment will result in the Appointment dialog displaying. To prevent the Appointment dialog from displaying, the <see cref="AutoAppointmentDialog"/> setting should be set to <see langword="false"/>.</para>
		/// </remarks>
		/// <seealso cref="AutoAppointmentDialog"/>
		[LocalizedDescription("LD_UltraTimelineView_AutoAppointmentCreate")]
		[LocalizedCategory("LC_UserInteraction")]
		public bool AutoAppointmentCreate
		{
			get
			{
				return this.autoAppointmentCreate;
			}
			set
			{
				if (this.autoAppointmentCreate != value)
				{
					this.autoAppointmentCreate = value;
					this.NotifyPropChange(TimelineViewPropertyIds.AutoAppointmentCreate);
				}
			}
		}

		/// <summary>
		/// Indicates if the AutoAppointmentCreate property should be serialized.
		/// </summary>
		protected bool ShouldSerializeAutoAppointmentCreate()
		{
			// The default is true, so only false is persisted.
			return false == this.AutoAppointmentCreate;
		}

		/// <summary>
		/// Resets the AutoAppointmentCreate property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAutoAppointmentCreate()
		{
			this.AutoAppointmentCreate = true;
		}

		internal bool AutoAppointmentCreateResolved
		{
			get
			{
				bool separateOwners
					= TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;

				Owner activeOwner = this.ActiveOwner;

				// In separate-owner mode, a new appointment needs an active, unlocked owner to
				// belong to. With none, auto creation is off whatever the property says. In merged
				// mode the active owner is not consulted.
				if (separateOwners && (null == activeOwner || activeOwner.Locked))
					return false;

				return this.AutoAppointmentCreate;
			}
		}

		#endregion // AutoAppointmentCreate

		#region AutoAppointmentDialog

		/// <summary>
		/// Determines if the Appointment dialog will be displayed automatically when an Appointment is double clicked or after an Appointment is automatically created.
		/// </summary>
		/// <remarks>
		/// <para class="body">When this property is set to <see langword="true"/>, double clicking an Appointment within the <see cref="UltraTimelineView"/> or creating an Appointment based on the <see cref="AutoAppointmentCreate"/> setting will result in the Appointment dialog being displayed.</para>
		/// </remarks>
		[LocalizedDescription("LD_UltraTimelineView_AutoAppointmentDialog")]
		[LocalizedCategory("LC_UserInteraction")]
		public bool AutoAppointmentDialog
		{
			get
			{
				return this.autoAppointmentDialog;
			}
			set
			{
				if (this.autoAppointmentDialog != value)
				{
					this.autoAppointmentDialog = value;
					this.NotifyPropChange(TimelineViewPropertyIds.AutoAppointmentDialog);
				}
			}
		}

		/// <summary>
		/// Indicates if the AutoAppointmentDialog property should be serialized.
		/// </summary>
		protected bool ShouldSerializeAutoAppointmentDialog()
		{
			// The default is true, so only false is persisted.
			return false == this.AutoAppointmentDialog;
		}

		/// <summary>
		/// Resets the AutoAppointmentDialog property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAutoAppointmentDialog()
		{
			this.AutoAppointmentDialog = true;
		}

		internal bool AutoAppointmentDialogResolved
		{
			get
			{
				bool separateOwners
					= TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;

				Owner activeOwner = this.ActiveOwner;

				// Same owner rule as AutoAppointmentCreateResolved: in separate-owner mode, no
				// active owner or a locked one turns the automatic dialog off.
				if (separateOwners && (null == activeOwner || activeOwner.Locked))
					return false;

				return this.AutoAppointmentDialog;
			}
		}

		#endregion // AutoAppointmentDialog

		#region HolidayToolTipVisibility

		/// <summary>
		/// Determines if and how Holiday tooltips should be displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_HolidayToolTipVisibility")]
		[LocalizedCategory("LC_Activity")]
		public TimelineViewActivityToolTipVisibility HolidayToolTipVisibility
		{
			get
			{
				return this.holidayToolTipVisibility;
			}
			set
			{
				if (this.holidayToolTipVisibility != value)
				{
					this.holidayToolTipVisibility = value;
					this.NotifyPropChange(TimelineViewPropertyIds.HolidayToolTipVisibility);
				}
			}
		}

		/// <summary>
		/// Indicates if the HolidayToolTipVisibility property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeHolidayToolTipVisibility()
		{
		    return TimelineViewActivityToolTipVisibility.Default
		        != this.holidayToolTipVisibility;
		}

		/// <summary>
		/// Resets the HolidayToolTipVisibility property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHolidayToolTipVisibility()
		{
			this.HolidayToolTipVisibility = TimelineViewActivityToolTipVisibility.Default;
		}

		/// <summary>
		/// Returns the resolved HolidayToolTipVisibility value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimelineViewActivityToolTipVisibility HolidayToolTipVisibilityResolved
		{
			get
			{
				TimelineViewActivityToolTipVisibility toolTipVisibility
					= this.HolidayToolTipVisibility;

				if (TimelineViewActivityToolTipVisibility.Default != toolTipVisibility)
					return toolTipVisibility;

				// Same resolution as appointment tooltips: rich text for Office2007, plain text
				// without appearances otherwise.
				return
				    this.ViewStyleResolved == ViewStyle.Office2007
					? TimelineViewActivityToolTipVisibility.Always
					: TimelineViewActivityToolTipVisibility.Always;
			}
		}

		#endregion // HolidayToolTipVisibility

		#region HolidayVisibility

		/// <summary>
		/// Indicates how holidays are visible in the current display.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_HolidayVisibility")]
		[LocalizedCategory("LC_Activity")]
		public TimelineViewHolidayVisibility HolidayVisibility
		{
			get
			{
				return this.holidayVisibility;
			}
			set
			{
				if (this.holidayVisibility != value)
				{
					this.holidayVisibility = value;
					this.NotifyPropChange(TimelineViewPropertyIds.HolidayVisibility);
				}
			}
		}

		/// <summary>
		/// Indicates if the HolidayVisibility property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeHolidayVisibility()
		{
		    // The default for this property is ShowForUnassignedOwner rather than a Default
		    // member, and Reset below uses the same value.
		    return TimelineViewHolidayVisibility.ShowForUnassignedOwner
		        != this.holidayVisibility;
		}

		/// <summary>
		/// Resets the HolidayVisibility property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHolidayVisibility()
		{
			this.HolidayVisibility = TimelineViewHolidayVisibility.ShowForUnassignedOwner;
		}

		#endregion // HolidayVisibility

		#endregion // Activity

		#region Data

		#region Behavior

		#region HorizontalScrollSettings
		/// <summary>
		/// Provides access to the HorizontalScrollSettings object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraTimelineView_HorizontalScrollSettings")]  
        [LocalizedCategory("LC_UserInteraction")]  
		public Infragistics.Win.UltraWinSchedule.TimelineView.HorizontalScrollSettings HorizontalScrollSettings
		{
			get
			{
				if (this.hScrollSettings == null)
				{
					// Created on first access and hooked to the sub-object change handler, so
					// later changes to the settings reach the control's property change
					// notifications.
					this.hScrollSettings = new Infragistics.Win.UltraWinSchedule.TimelineView.HorizontalScrollSettings();

					// Hook into the property change notifications using a private
					// method.
					//
					this.hScrollSettings.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				return this.hScrollSettings;
			}
		}

		/// <summary>
		/// Indicates if the HorizontalScrollSettings property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeHorizontalScrollSettings()
		{
			// Reads the field so serialization checks do not create the settings object.
			return this.hScrollSettings != null && this.hScrollSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the HorizontalScrollSettings to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHorizontalScrollSettings()
		{
			if (this.hScrollSettings != null)
				this.hScrollSettings.Reset();
		}

		internal bool HasHorizontalScrollSettings
		{
			get
			{
				// Reads the field so the check never creates the settings object. Not-created and
				// all-default both report false.
				return null != this.hScrollSettings && this.hScrollSettings.ShouldSerialize( );
			}
		}
		#endregion //HorizontalScrollSettings

		#endregion // Behavior

		#region KeyActionMappings

		/// <summary>
		/// Returns or sets the <see cref="UltraTimelineViewKeyActionMappings" /> collection.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraTimelineViewKeyActionMappings KeyActionMappings
		{
			get
			{
				// Created lazily on first access and kept for the control's lifetime.
				if (this.keyActionMappings == null)
					this.keyActionMappings = new UltraTimelineViewKeyActionMappings();

				return this.keyActionMappings;
			}
		}

		#endregion // KeyActionMappings

		#region Owners

		#region OwnerGroupingStyle

		/// <summary>
		/// Determines how Owners are displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerGroupingStyle")]
		[LocalizedCategory("LC_Owners")]
		public TimelineViewOwnerGroupingStyle OwnerGroupingStyle
		{
			get
			{
				return this.ownerGroupingStyle;
			}
			set
			{
				if (this.ownerGroupingStyle != value)
				{
					this.ownerGroupingStyle = value;
					this.NotifyPropChange(TimelineViewPropertyIds.OwnerGroupingStyle);
				}
			}
		}

		/// <summary>
		/// Indicates if the OwnerGroupingStyle property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerGroupingStyle()
		{
		    return TimelineViewOwnerGroupingStyle.Default
		        != this.ownerGroupingStyle;
		}

		/// <summary>
		/// Resets the OwnerGroupingStyle property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerGroupingStyle()
		{
			this.OwnerGroupingStyle = TimelineViewOwnerGroupingStyle.Default;
		}

		/// <summary>
		/// Returns the resolved OwnerGroupingStyle value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimelineViewOwnerGroupingStyle OwnerGroupingStyleResolved
		{
			get
			{
				VisibleOwnersCollection visibleOwners = this.CalendarInfo.VisibleOwners;
				TimelineViewOwnerGroupingStyle ownerGroupingStyle = this.OwnerGroupingStyle;

				int visibleOwnerCount = visibleOwners.Count;
				// Owners are shown separately unless Merged is set explicitly, or there are no
				// visible owners, or the only visible owner is the unassigned one. A lone real
				// owner still counts as Separate, so Default never resolves to Merged while a
				// named owner is visible.
				if ( ownerGroupingStyle != TimelineViewOwnerGroupingStyle.Merged &&
					(visibleOwnerCount > 1 || ( visibleOwnerCount == 1 && !VisibleOwners[0].IsUnassigned)))
					return TimelineViewOwnerGroupingStyle.Separate;

				return TimelineViewOwnerGroupingStyle.Merged;
			}
		}

		#endregion // OwnerGroupingStyle

		#region OwnerHeaderAppearance

		/// <summary>
		/// Determines the appearance of the <see cref="Owner"/> header.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeaderAppearance")]
		[LocalizedCategory("LC_Owners")]
		public AppearanceBase OwnerHeaderAppearance
		{
			get
			{
				return this.GetAppearance(OwnerHeaderAppearanceIndex);
			}
			set
			{
				bool changed
					= this.SetAppearance(OwnerHeaderAppearanceIndex, value);

				// SetAppearance reports whether anything changed, and the notification is raised
				// only then.
				if (changed)
				{
					this.NotifyPropChange(TimelineViewPropertyIds.OwnerHeaderAppearance);
				}
			}
		}

		/// <summary>
		/// Indicates whether an appearance has been set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasOwnerHeaderAppearance
		{
			get
			{
				return this.GetHasAppearance(OwnerHeaderAppearanceIndex);
			}
		}

		/// <summary>
		/// Indicates if the OwnerHeaderAppearance property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerHeaderAppearance()
		{
			return this.GetShouldSerializeAppearance(OwnerHeaderAppearanceIndex);
		}

		/// <summary>
		/// Resets the OwnerHeaderAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerHeaderAppearance()
		{
			this.ResetAppearance(OwnerHeaderAppearanceIndex);
		}

		#endregion // OwnerHeaderAppearance

		#region OwnerHeaderImageSize

		/// <summary>
		/// Determines the size of the <see cref="Owner"/> header image.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeaderImageSize")]
		[LocalizedCategory("LC_Owners")]
		public Size OwnerHeaderImageSize
		{
			get
			{
				// Null means not set. The getter then reports Size.Empty, while the resolved size
				// uses the default image size, so the two differ until a value is assigned.
				return null != this.ownerHeaderImageSize ? this.ownerHeaderImageSize.Value : Size.Empty;
			}
			set
			{
				// Assigning Size.Empty while unset still stores it. That makes it serialized and
				// resolves to no image rather than the default size; only Reset returns it to
				// null.
				if (null == this.ownerHeaderImageSize || value != this.ownerHeaderImageSize.Value)
				{
					this.ownerHeaderImageSize = value;
					this.NotifyPropChange(TimelineViewPropertyIds.OwnerHeaderImageSize);
				}
			}
		}

		/// <summary>
		/// Indicates if the OwnerHeaderImageSize property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerHeaderImageSize()
		{
			return null != this.ownerHeaderImageSize;
		}

		/// <summary>
		/// Resets the OwnerHeaderImageSize property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerHeaderImageSize()
		{
			if (null != this.ownerHeaderImageSize)
			{
				// Clearing back to null restores the default resolved size and stops
				// serialization.
				this.ownerHeaderImageSize = null;
				this.NotifyPropChange(TimelineViewPropertyIds.OwnerHeaderImageSize);
			}
		}

		/// <summary>
		/// Returns the resolved size of the owner header image.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size OwnerHeaderImageSizeResolved
		{
			get
			{
				// A hidden header image takes priority over any size setting.
				if (false == this.ownerHeaderImageVisible)
					return Size.Empty;

				Size? imageSize = this.ownerHeaderImageSize;

				if (null == imageSize)
					return UltraTimelineView.DefaultImageSize;

				// An explicit (0,0) means no image, not the default size.
				if (null != imageSize && imageSize.Value.IsEmpty)
					return Size.Empty;

				// Accomodate for sizes that have a single dimension set to 0. In that case use the default
				// for that dimension but use the specified size for the non zero dimension. Thus, both
				// (0,5) and (5,0) will result in an image size of (5,5).
				//
				int height = imageSize.Value.Height > 0 ? imageSize.Value.Height : UltraTimelineView.DefaultImageSize.Width;
				int width = imageSize.Value.Width > 0 ? imageSize.Value.Width : UltraTimelineView.DefaultImageSize.Height;

				// Now actually set the image size using the defaults if not set.
				//
				Size returnSize = new Size(
					imageSize.Value.Width > 0 ? imageSize.Value.Width : height,
					imageSize.Value.Height > 0 ? imageSize.Value.Height : width);

				return returnSize;
			}
		}

		#endregion // OwnerHeaderImageSize

		#endregion // Owners

		#region State

		#region CurrentState

		/// <summary>
		/// Returns the current state of the calendar view.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraTimelineViewState CurrentState
		{
			get
			{
				UltraCalendarInfo calendarInfo = this.CalendarInfo;
				UltraTimelineViewState state = UltraTimelineViewState.None;

				bool separateOwners
					= TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;

				if (separateOwners)
					state |= UltraTimelineViewState.MultipleOwners;

				// NonVisibleOwners is only reported together with MultipleOwners, so merged mode
				// never reports hidden owners even if the metrics have some.
				if ((UltraTimelineViewState.MultipleOwners & state) == UltraTimelineViewState.MultipleOwners
				    && this.Metrics.HasNonVisibleOwners)
					state |= UltraTimelineViewState.NonVisibleOwners;

				// ActiveOwner and ActiveOwnerLocked only apply in separate-owner mode; a stored
				// active owner is ignored when owners are merged.
				if (separateOwners && null != this.activeOwner)
				{
					state |= UltraTimelineViewState.ActiveOwner;
					if (this.activeOwner.Locked)
						state |= UltraTimelineViewState.ActiveOwnerLocked;
				}

				if (null != this.selectedDateTimeRange)
					state |= UltraTimelineViewState.DateTimeRangeSelected;

				// Selected notes do not count as selected activity here, though they do block
				// OnlyAppointmentsSelected below.
				if (calendarInfo.SelectedAppointments.Count > 0 || calendarInfo.SelectedHolidays.Count > 0)
					state |= UltraTimelineViewState.ActivitySelected;

				if (calendarInfo.SelectedAppointments.Count == 1)
					state |= UltraTimelineViewState.SingleAppointmentSelected;

				if (calendarInfo.SelectedAppointments.Count > 0
				    && 0 == calendarInfo.SelectedNotes.Count
				    && 0 == calendarInfo.SelectedHolidays.Count)
					state |= UltraTimelineViewState.OnlyAppointmentsSelected;

				if (null != this.embeddableEditorManager && this.embeddableEditorManager.IsInEditMode())
					state |= UltraTimelineViewState.AppointmentEditing;

				if (this.AutoAppointmentCreateResolved)
				{
					TimeSpan minimumActivityDuration = this.MinimumActivityDurationResolved;

					DateTimeRange selectedDateTimeRange = this.SelectedDateTimeRange;
					// A zero minimum duration means any selected range qualifies. Otherwise the
					// selection must be at least that long, e.g. a 30 minute selection fails
					// against a one hour minimum.
					if (null != selectedDateTimeRange
					    && (TimeSpan.Zero == minimumActivityDuration || selectedDateTimeRange.Range >= minimumActivityDuration))
						state |= UltraTimelineViewState.AutoAppointmentCreate;
				}

				if (this.AutoAppointmentDialogResolved)
					state |= UltraTimelineViewState.AutoAppointmentDialog;

				// Resizing is only reported when resizing is allowed and a resizing manager
				// already exists; this getter never creates one.
				if(this.allowAppointmentResize &&
					null != this.appointmentResizingManager &&
					this.appointmentResizingManager.IsResizing)
					state |= UltraTimelineViewState.AppointmentResizing;
					
				var tabNavigation = this.TabNavigationResolved;
				// With NextControl the Tab key always leaves the control, so no tab flags are set
				// and the cache is not read.
				if (tabNavigation != TabNavigation.NextControl)
				{
					UltraTimelineView._TabNavigationCache tabNavigationCache = this.TabNavigationCache;

					bool visibleActivity = tabNavigationCache.HasVisibleActivity;
					SelectedAppointmentsCollection selectedAppointments = calendarInfo.SelectedAppointments;

					switch (tabNavigation)
					{
						case TabNavigation.NextActivity:
							// Tab cycles through activities in both directions, so both flags are
							// set whenever any visible activity exists.
							if (visibleActivity && tabNavigationCache.Activities.Count > 0)
							{
								state |= UltraTimelineViewState.TabKeyNavigatesPrevious;
								state |= UltraTimelineViewState.TabKeyNavigatesNext;
							}
							break;
						case TabNavigation.NextControlOnLastActivity:
							int activityCount = tabNavigationCache.Activities.Count;
							if (visibleActivity && activityCount > 0)
							{
								// The first and last selected appointments bound the selection. No
								// selection lets Tab move both ways.
								var firstSelectedAppointment = selectedAppointments.Count > 0
									                           ? selectedAppointments[0] : null;
								var lastSelectedAppointment = selectedAppointments.Count > 0
										                      ? selectedAppointments[selectedAppointments.Count - 1]
										                      : null;

								// Moving backwards is allowed unless the first selected
								// appointment is the first activity (index 0). With 5 activities
								// and the selection at index 0, only TabKeyNavigatesNext is set
								// and Shift+Tab leaves the control.
								if (null == firstSelectedAppointment || tabNavigationCache.Activities.IndexOfActivity(firstSelectedAppointment) > 0)
									state |= UltraTimelineViewState.TabKeyNavigatesPrevious;

								// Moving forward is allowed unless the last selected appointment
								// is the last activity. With 5 activities that is index 4, at
								// which point Tab goes to the next control.
								if (null == lastSelectedAppointment || tabNavigationCache.Activities.IndexOfActivity(lastSelectedAppointment) < activityCount - 1)
									state |= UltraTimelineViewState.TabKeyNavigatesNext;
							}
							break;
					}
				}
				return state;
			}
		}

		#endregion // CurrentState

		#region DisplayRectangle

		/// <summary>
		/// Returns the bounds of the client area for the form.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Rectangle DisplayRectangle
		{
			get
			{
				return this.Metrics.ClientArea;
			}
		}

		#endregion // DisplayRectangle

		#region EventManager

		/// <summary>
		/// Provides access to the <see cref="TimelineViewEventManager"/>. This property is not intended for normal use of the control, but rather for use in those unique cases when other settings and property values are not sufficient for attaining the necessary effect.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimelineViewEventManager EventManager
		{
			get
			{
				// Created lazily with this control as its owner, so the manager exists only once
				// something asks for it.
				if (this.eventManager == null)
					this.eventManager = new TimelineViewEventManager(this);

				return this.eventManager;
			}
		}

		#endregion // EventManager

		#region Images

		#region ColumnHeaderImageSize

		/// <summary>
		/// Determines how <see cref="Owner"/> images are displayed in column headers.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ColumnHeaderImageSize")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public Size ColumnHeaderImageSize
		{
			get
			{
				return null != this.columnHeaderImageSize ? this.columnHeaderImageSize.Value : Size.Empty;
			}
			set
			{
				// Assigning Size.Empty while unset still stores it. That makes it serialized and
				// resolves to no image rather than the default size; only Reset returns it to
				// null.
				if (null == this.columnHeaderImageSize || value != this.columnHeaderImageSize.Value)
				{
					this.columnHeaderImageSize = value;
					this.NotifyPropChange(TimelineViewPropertyIds.ColumnHeaderImageSize);
				}
			}
		}

		/// <summary>
		/// Indicates if the ColumnHeaderImageSize property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnHeaderImageSize()
		{
			return null != this.columnHeaderImageSize;
		}

		/// <summary>
		/// Resets the ColumnHeaderImageSize property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumnHeaderImageSize()
		{
			if (null != this.columnHeaderImageSize)
			{
				// Clearing back to null restores the default resolved size and stops
				// serialization.
				this.columnHeaderImageSize = null;
				this.NotifyPropChange(TimelineViewPropertyIds.ColumnHeaderImageSize);
			}
		}

		/// <summary>
		/// Returns the resolved ColumnHeaderImageSize value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size ColumnHeaderImageSizeResolved
		{
			get
			{
				// A hidden header image takes priority over any size setting.
				if (!this.columnHeaderImageVisible)
					return Size.Empty;

				Size? imageSize = this.columnHeaderImageSize;

				if (null == imageSize)
					return UltraTimelineView.DefaultImageSize;

				// An explicit (0,0) means no image, not the default size.
				if (imageSize != null && imageSize.Value.IsEmpty)
					return Size.Empty;

				// Accomodate for sizes that have a single dimension set to 0. In that case use the default
				// for that dimension but use the specified size for the non zero dimension. Thus, both
				// (0,5) and (5,0) will result in an image size of (5,5).
				//
				int height = imageSize.Value.Height > 0 ? imageSize.Value.Height : UltraTimelineView.DefaultImageSize.Width;
				int width = imageSize.Value.Width > 0 ? imageSize.Value.Width : UltraTimelineView.DefaultImageSize.Height;

				// Now actually set the image size using the defaults if not set.
				//
				Size returnSize = new Size(
					imageSize.Value.Width > 0 ? imageSize.Value.Width : height,
					imageSize.Value.Height > 0 ? imageSize.Value.Height : width);
				
				return returnSize;
			}
		}

		#endregion // ColumnHeaderImageSize

		#region ColumnHeaderImageVisible

		/// <summary>
		/// Determines if <see cref="Owner"/> images are displayed in column headers.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ColumnHeaderImageVisible")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public bool ColumnHeaderImageVisible
		{
			get
			{
				return this.columnHeaderImageVisible;
			}
			set
			{
				if (value != this.columnHeaderImageVisible)
				{
					this.columnHeaderImageVisible = value;
					this.NotifyPropChange(TimelineViewPropertyIds.ColumnHeaderImageVisible);
				}
			}
		}

		/// <summary>
		/// Indicates if the ColumnHeaderImageVisible property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnHeaderImageVisible()
		{
			// The default is true, so only false is persisted.
			return false == this.columnHeaderImageVisible;
		}

		/// <summary>
		/// Resets the ColumnHeaderImageVisible property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumnHeaderImageVisible()
		{
			this.ColumnHeaderImageVisible = true;
		}

		#endregion // ColumnHeaderImageVisible
		
		#endregion // Images

		#region LockedAppointments

		#region ColumnScrollBarVisibility

		/// <summary>
		/// Determines if the <see cref="UltraTimelineView"/> will display a horizontal scroll bar.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ColumnScrollBarVisibility")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public TimelineViewColumnScrollBarVisibility ColumnScrollBarVisibility
		{
			get
			{
				return this.columnScrollBarVisibility;
			}
			set
			{
				if (this.columnScrollBarVisibility != value)
				{
					this.columnScrollBarVisibility = value;
					this.NotifyPropChange(TimelineViewPropertyIds.ColumnScrollBarVisibility);
				}
			}
		}

		/// <summary>
		/// Indicates if the ColumnScrollBarVisibility property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnScrollBarVisibility()
		{
			// Show is the default; Reset below must stay in step with this check.
			return TimelineViewColumnScrollBarVisibility.Show
				!= this.columnScrollBarVisibility;
		}

		/// <summary>
		/// Resets the ColumnScrollBarVisibility property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumnScrollBarVisibility()
		{
			this.ColumnScrollBarVisibility = TimelineViewColumnScrollBarVisibility.Show;
		}
		#endregion // ColumnScrollBarVisibility

		#region ColumnSizing

		/// <summary>
		/// Determines how the <see cref="DateTimeRange"/> instances may be resized.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ColumnSizing")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimelineViewColumnSizing ColumnSizing
		{
			get
			{
				return this.columnSizing;
			}
			set
			{
				if (this.columnSizing != value)
				{
					this.columnSizing = value;
					this.NotifyPropChange(TimelineViewPropertyIds.ColumnSizing);
				}
			}
		}

		/// <summary>
		/// Indicates if the ColumnSizing property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnSizing()
		{
			// Header is the default; Reset below must stay in step with this check.
			return TimelineViewColumnSizing.Header
				!= this.columnSizing;
		}

		/// <summary>
		/// Resets the ColumnSizing property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumnSizing()
		{
			this.ColumnSizing = TimelineViewColumnSizing.Header;
		}

		#endregion // ColumnSizing

		#region ColumnWidth

		/// <summary>
		/// Determines the width (in pixels) for each column.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ColumnWidth")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public int ColumnWidth
		{
			get
			{
				return this.columnWidth;
			}
			set
			{
				if (value != this.columnWidth)
				{
					this.columnWidth = value;
					this.NotifyPropChange(TimelineViewPropertyIds.ColumnWidth);
				}
			}
		}

		/// <summary>
		/// Indicates if the ColumnWidth property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnWidth()
		{
			// Zero is the default and means the width is computed.
			return 0 != this.columnWidth;
		}

		/// <summary>
		/// Resets the ColumnWidth property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumnWidth()
		{
			this.ColumnWidth = 0;
		}

		/// <summary>
		/// Returns the resolved column width.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ColumnWidthResolved
		{
			get
			{
				// Zero (the default) means the width comes from the primary interval's ideal
				// header width. Only an explicit width is adjusted for touch mode.
				return 0 < this.columnWidth
					       ? this.AdjustForTouchMode(this.columnWidth) 
					       : this.Metrics.ColumnMetrics[PrimaryInterval].IdealHeaderWidth;
			}
		}

		#endregion // ColumnWidth

		#region ColumnAutoSizing

		/// <summary>
		/// Determines how the <see cref="DateTimeRange"/> instances may be resized.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ColumnAutoSizing")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimelineViewColumnAutoSizing ColumnAutoSizing
		{
			get
			{
				return this.columnAutoSizing;
			}
			set
			{
				if (this.columnAutoSizing != value)
				{
					this.columnAutoSizing = value;
					this.NotifyPropChange(TimelineViewPropertyIds.ColumnAutoSizing);
				}
			}
		}

		/// <summary>
		/// Indicates if the ColumnAutoSizing property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnAutoSizing()
		{
			// PrimaryIntervalOnly is the default; Reset below must stay in step with this check.
			return this.columnAutoSizing != TimelineViewColumnAutoSizing.PrimaryIntervalOnly;
		}

		/// <summary>
		/// Resets the ColumnAutoSizing property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumnAutoSizing()
		{
			this.ColumnAutoSizing = TimelineViewColumnAutoSizing.PrimaryIntervalOnly;
		}

		/// <summary>
		/// Returns the resolved ColumnAutoSizing.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimelineViewColumnAutoSizing ColumnAutoSizingResolved
		{
			get
			{
				TimelineViewColumnSizing columnSizingResolved = this.ColumnSizing;

				// Auto sizing needs the Header flag in ColumnSizing. Without it the stored
				// ColumnAutoSizing is ignored and None is returned.
				if ((columnSizingResolved & TimelineViewColumnSizing.Header) == 0)
					return TimelineViewColumnAutoSizing.None;

				return this.ColumnAutoSizing;
			}
		}
		#endregion // ColumnAutoSizing

		#region ColumnHeaderAppearance

		/// <summary>
		/// Determines the appearance of the column headers.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ColumnHeaderAppearance")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public AppearanceBase ColumnHeaderAppearance
		{
			get
			{
				return this.GetAppearance(ColumnHeaderAppearanceIndex);
			}
			set
			{
				bool changed 
					= this.SetAppearance(ColumnHeaderAppearanceIndex, value);

				if (changed)
				{
					this.NotifyPropChange(TimelineViewPropertyIds.ColumnHeaderAppearance);
				}
			}
		}

		/// <summary>
		/// Indicates whether an appearance has been set.
		/// </summary>
		[Browsable(false)]  
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]    
		public bool HasColumnHeaderAppearance
		{
			get
			{
				return this.GetHasAppearance(ColumnHeaderAppearanceIndex);
			}
		}

		/// <summary>
		/// Indicates if the ColumnHeaderAppearance property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeColumnHeaderAppearance()
		{
			return this.GetShouldSerializeAppearance(ColumnHeaderAppearanceIndex);
		}

		/// <summary>
		/// Resets the ColumnHeaderAppearance property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumnHeaderAppearance()
		{
			this.ResetAppearance(ColumnHeaderAppearanceIndex);
		}

		#endregion // ColumnHeaderAppearance

		#endregion // LockedAppointments

		#endregion // State

		 #endregion // Data
	}
}
