using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;

using Infragistics.Win;

using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView

	/// <summary>
	/// <p class="body">Represents a control that provides a customizable, calendar-based interface for creating, editing, resizing and dragging appointments. It provides features such as individual and grouped date header display on a per column basis, configurable time slot duration, start of day display mode, scrollable appointments, interactive scroll bar to scroll time slots.</p>
	/// </summary>
	/// <remarks>
	/// <p class="body">The <b>UltraDayView</b> provides you with a highly customizable, easy-to-use calendar display for appointments and events. Its interactive, resizable interface allows you to grasp the different entries that occupy a certain day. It supports custom and configurable views to display full and partial working days.</p>
	/// <p class="body">You will use the <b>UltraDayView</b> when you need functionality similar to the Outlook Day View. You can also populate it with simple programming code and no controls on the form.</p>
	/// <p class="body">The <b>UltraDayView</b> lets you add groups and grows other related items automatically. You can work on the items both at runtime and design time to minimize coding. You can configure almost every aspect of the calendar display, such as its borders, appearance, selection, and state. The calendar lets you add appointments to itself dynamically via code.</p>
	/// </remarks>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
		, Touch.IGestureConsumer
	{
		#region Base Class Overrides

		/// <summary>
		/// Hidden; backcolor should not be used. Use Appearances.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }

		/// <summary>
		/// Not used; use Appearance.Image.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Drawing.Image BackgroundImage { get { return base.BackgroundImage; } set { base.BackgroundImage = value; } }
		#endregion // Base Class Overrides
		#region Properties

		/// <summary>
		/// Gets or sets a value indicating whether appointments can be resized by the end user by dragging the top or bottom edge of the appointment.
		/// </summary>
		/// <remarks>
		/// <p class="body">The AllowAppointmentResizing property determines whether the appointments can be resized with the mouse. If you set it to <b>False</b>, you cannot resize the appointment regardless of the size of time slots or value of the ResizeInterval property.</p>
		/// <p class="body">Regardless of the value of this setting, the appointments can be resized programmatically by setting the appointment's StartDateTime or EndDateTime property.</p>
		/// </remarks>
		/// <seealso cref="UltraDayView.AllowAppointmentDragging"/>
		/// <seealso cref="Appointment.AllowResize"/>
		/// <seealso cref="ControlWithActivityBase.ActivityStyleSettings"/>
		public bool AllowAppointmentResizing
		{
			// no need to check if appointment is allowed, because appointment
			// has its own property to determine if it can be resized or not
			get { return this.allowAppointmentResizing;	}
			set { this.allowAppointmentResizing = value;}
		}

		/// <summary>
		/// Gets or sets the border style for the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_BorderStyle")]
		[LocalizedCategory("LC_Appearance")]
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }

			set
			{
				if (value != this.borderStyle)
				{
					// Equal values return before this check, so re-assigning the current value
					// never throws.
					if (false == Enum.IsDefined(typeof(UIElementBorderStyle), value))
						throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_73"), value, SR.GetString("LE_V2_Exception_139"));

					this.borderStyle = value;

					// dirty the child elements
					this.ControlUIElement.DirtyChildElements( );

					// send property change notification, because the BorderStyleResolved
					// will change when it is notified.
					this.NotifyPropChange(PropertyIds.BorderStyle);
				}
			}
		}

		/// <summary>
		/// Indicates whether the border style should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeBorderStyle()
		{
			if (UIElementBorderStyle.Default != this.borderStyle)
				return true;

			return false;
		}

		/// <summary>
		/// Resets the border style to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBorderStyle()
		{
			this.BorderStyle = UIElementBorderStyle.Default;
		}

		internal UIElementBorderStyle BorderStyleResolved
		{
			// A Default border style resolves through GetResolvedControlBorderStyle with None as
			// the fallback. Code that draws should read this property, not BorderStyle.
			get { return this.GetResolvedControlBorderStyle(this.BorderStyle, UIElementBorderStyle.None); }
		}

		/// <summary>
		/// Specifies whether columns are going to scroll across groups, within a group, or if Day View is going to choose the setting based on grouping style.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_ColumnScrolling")]
		[LocalizedCategory("LC_Behavior")]
		public DayViewColumnScrolling ColumnScrolling
		{
			get { return this.columnScrolling; }
			set
			{
				if (this.columnScrolling != value)
				{
					if (false == Enum.IsDefined(typeof(DayViewColumnScrolling), value ))
						throw new ArgumentOutOfRangeException("DayViewColumnScrolling"); 

					this.columnScrolling = value;
					this.DirtyColumnGroupScrollbar();
					this.NotifyPropChange( PropertyIds.ColumnScrolling );

				}
			}
		}
		/// <summary>
		/// Indicates whether the ColumnScrolling needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeColumnScrolling( )
		{
			return this.columnScrolling != DayViewColumnScrolling.Default;
		}
		/// <summary>
		/// Resets ColumnScrolling to default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumnScrolling( )
		{
			this.ColumnScrolling = DayViewColumnScrolling.Default;
		}

		/// <summary>
		/// Returns the resolved scrolling value.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DayViewColumnScrolling ColumnScrollingResolved
		{
			get
			{
				// Default is never returned here; it resolves to ColumnsAcrossGroups. Column-count
				// logic compares against the resolved value, so a change to this mapping changes
				// how columns split into groups.
				return columnScrolling != DayViewColumnScrolling.Default ? columnScrolling : DayViewColumnScrolling.ColumnsAcrossGroups;
			}
		}

		/// <summary>
		/// Returns current settings of day view for UltraValidator
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public UltraDayViewState CurrentState
		{
			get
			{
				// Each flag below is tested on its own, so several can be set at once. With
				// nothing matching, the result stays None.
				UltraDayViewState state = 0;
				if (this.InPlaceApptEditManager.EditInProgress || this.InPlaceApptEditManager.EditIsPending)
				    state |= UltraDayViewState.AppointmentInEdit;

				if (selectingTimeSlots)
					state |= UltraDayViewState.SelectingTimeSlots;

				if (null != appointmentDragData)
					state |= UltraDayViewState.DraggingAppointments;

				if (null != selectedTimeSlotRange)
				{
					// A selected range whose start or end falls on the default DateTime date
					// counts as no time-slot selection. Both ends must be later than that date.
					if (selectedTimeSlotRange.StartDateTime.Date > new DateTime() &&
						selectedTimeSlotRange.EndDateTime.Date > new DateTime())
						state |= UltraDayViewState.TimeSlotSelected;

				}

				if (SelectedVisibleDays.Count != 0)
					state |= UltraDayViewState.VisibleDaySelected;

				if (AppointmentResizeData.Resizing)
					state |= UltraDayViewState.ResizingAppointment;

				if (CalendarInfo.SelectedAppointments.Count > 0)
					state |= UltraDayViewState.AppointmentsSelected;

				if (null != selectedTimeSlotRange)
				{
					DateTime start = selectedTimeSlotRange.StartDateTime.Date;
					DateTime end = selectedTimeSlotRange.EndDateTime.Date;
					// These calls take start and end by ref and may move them, but only the bool
					// result matters here. The range is re-read from selectedTimeSlotRange, so the
					// TimeSlotSelected test above is not affected.
					if (this.CalendarInfo.GetClosestSelectableDate(start, ClosestDayToReturn.Before, ref start))
						state |= UltraDayViewState.PreviousDayIsInMinMaxRange;
					if (this.CalendarInfo.GetClosestSelectableDate(end, ClosestDayToReturn.After, ref end))
						state |= UltraDayViewState.NextDayIsInMinMaxRange;

				}

				// ActiveOwnerLocked is reported only when grouping is on. Without grouping the
				// flag is never set, whatever that property returns.
				if (DayViewGroupingStyle.NoGrouping != groupingStyle)
				{
					state |= UltraDayViewState.Grouping;
					if (ActiveOwnerLocked)
						state |= UltraDayViewState.ActiveOwnerLocked;
				}

				if (autoAppointmentCreate)
					state |= UltraDayViewState.AutoAppointmentCreate;

				// Only the AllDayEventManager is touched when all-day area scrolling is not None.
				// Setting it to None keeps both scroll flags clear without asking the scroll
				// manager.
				if (allDayEventAreaScrolling != AllDayEventAreaScrolling.None )
				{
					AllDayEventManager manager = this.AllDayEventManager;
					if (manager.ScrollManager.CanScrollUp()) 
						state |= UltraDayViewState.CanScrollAllDayEventAreaUp;
					if (manager.ScrollManager.CanScrollDown())
						state |= UltraDayViewState.CanScrollAllDayEventAreaDown;
				}

				if (autoAppointmentDialog)
					state |= UltraDayViewState.AutoAppointmentDialog;

				// Only NextControlOnLastActivity asks where the active item actually is.
				// NextActivity sets its flags unconditionally below, so it needs no lookup.
				if (tabNavigation == TabNavigation.NextControlOnLastActivity)
				{
					Appointment activeAppointment;
					SelectableTimeSlot activeTimeSlot;
					VisibleDay visibleDay;
					this.GetSelectableItem(out activeAppointment, out activeTimeSlot, out visibleDay);
					bool canSelectNextActivity = this.HasNextOrPreviousAppointment(activeAppointment, activeTimeSlot, visibleDay, true, false);
					bool canSelectPreviousActivity = this.HasNextOrPreviousAppointment(activeAppointment, activeTimeSlot, visibleDay, false, false);
					if (canSelectNextActivity) state |= UltraDayViewState.CanSelectNextActivityByTabKey;
					if (canSelectPreviousActivity) state |= UltraDayViewState.CanSelectPreviousActivityByTabKey;
				}
				else if (tabNavigation == TabNavigation.NextActivity)
				{
					state |= UltraDayViewState.CanSelectNextActivityByTabKey;
					state |= UltraDayViewState.CanSelectPreviousActivityByTabKey;
				}

				// This test runs after, and apart from, the if/else above, so both tab navigation
				// modes add this flag.
				if (tabNavigation == TabNavigation.NextActivity || tabNavigation == TabNavigation.NextControlOnLastActivity)
					state |= UltraDayViewState.TabKeyExitsEditMode;
	
				return state;
			}
		}

		/// <summary>
		/// Specifies which cursor will be drawn when the pointer enters the control.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Cursor Cursor 
		{ 
			get { return base.Cursor; } 
			set { base.Cursor = value; } 
		}

		/// <summary>
		/// Returns or sets appearance to be used for the edit portion of an appointment.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_EditAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase EditAppearance
		{
			get
			{
				if ( this.editAppearanceHolder == null )
				{
					this.editAppearanceHolder = new AppearanceHolder();
					this.editAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				// The holder is re-pointed at the current Appearances collection on every read, so
				// a replaced collection is picked up before the appearance is returned.
				this.editAppearanceHolder.Collection = this.Appearances;

				return this.editAppearanceHolder.Appearance;
			}
			set
			{
				// The value is assigned when no holder exists, when the holder has no appearance
				// yet, or when the value differs. This way even the first assignment of an equal
				// value goes through and raises the change notification.
				if ( this.editAppearanceHolder == null || !this.editAppearanceHolder.HasAppearance || value != this.editAppearanceHolder.Appearance )
				{
					if ( this.editAppearanceHolder == null )
					{
						this.editAppearanceHolder = new AppearanceHolder();
						this.editAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}
					this.editAppearanceHolder.Collection = this.Appearances;

					this.editAppearanceHolder.Appearance = value;
					this.Invalidate();

					// send the Prop Change notification since usually
					// whenever we change properties, that will affect
					// the display...
					//
					this.NotifyPropChange( PropertyIds.EditAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether the control has an <b>EditAppearance</b>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public bool HasEditAppearance
		{
			get
			{
				return null != this.editAppearanceHolder && this.editAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Specifies whether the <see cref="EditAppearance"/> has changed from its default values.
		/// </summary>
		protected bool ShouldSerializeEditAppearance()
		{
			return this.HasEditAppearance && this.editAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Restores all of the properties of the <see cref="EditAppearance"/> to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEditAppearance()
		{
			if ( this.HasEditAppearance )
			{
				this.editAppearanceHolder.Reset();
			}
		}

		/// <summary>
		/// Returns a reference to the object that manages events on the day view.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DayViewEventManager EventManager
		{
			get
			{
				if (null == this.eventManager)
					this.eventManager = new DayViewEventManager(this);

				return this.eventManager;
			}
		}

		/// <summary>
		/// Returns or sets the first fully shown time slot at the top of the time slots area currently being displayed.
		/// </summary>
		/// <remarks>Returns null, if no time slot is shown.</remarks>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public TimeSlot FirstVisibleTimeSlot
		{
			get
			{
				// The index is used as-is, so the TimeSlots indexer decides what an out-of-range
				// index returns.
				return this.TimeSlots[this.FirstVisibleTimeSlotIndex];
			}
			set
			{
				if ( value.Index != this.FirstVisibleTimeSlotIndex )
				{
					// The scrollbar metrics are reset before the index moves, so the next layout
					// recomputes the scrollbar from the new first slot.
					this.ResetTimeSlotScrollbarMetrics( );

					this.FirstVisibleTimeSlotIndex = value.Index;
					this.NotifyPropChange( PropertyIds.FirstVisibleTimeSlot );
				}
			}
		}

		/// <summary>
		/// Not used. Use <b>UltraDayView.Appearance.FontData</b>.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}

		/// <summary>
		/// Hidden; foreColor should not be used. Use Appearance.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color ForeColor {get { return base.ForeColor; } set { base.ForeColor = value; }}

		/// <summary>
		/// Determines the way columns are grouped and subsequently displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_GroupingStyle")]
		[LocalizedCategory("LC_Behavior")]
		public DayViewGroupingStyle GroupingStyle
		{
			get { return this.groupingStyle; }
			set
			{
				if (this.groupingStyle != value)
				{	
					if ( false == Enum.IsDefined(typeof(DayViewGroupingStyle), value ))
						throw new ArgumentOutOfRangeException("DayViewGroupingStyle"); 

					this.groupingStyle = value;

					this.NotifyPropChange( PropertyIds.GroupingStyle );
				}
			}
		}
		/// <summary>
		/// Indicates whether the GroupingStyle needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeGroupingStyle( )
		{
			return this.groupingStyle != DayViewGroupingStyle.NoGrouping;
		}
		/// <summary>
		/// Resets the GroupingStyle to default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetGroupingStyle( )
		{
			this.GroupingStyle = DayViewGroupingStyle.NoGrouping;
		}

		/// <summary>
		/// Specifies whether or not the vertical scrollbar for time slots is visible.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_ScrollbarVisible")]
		[LocalizedCategory("LC_Appearance")]
		public bool ScrollbarVisible
		{
			get { return this.scrollbarVisible; }
			set
			{
				if (this.scrollbarVisible != value)
				{
					this.scrollbarVisible = value;

					this.ControlUIElement.DirtyChildElements( );

					this.NotifyPropChange( PropertyIds.ScrollbarVisible );
				}
			}
		}
		/// <summary>
		/// Specifies whether the <see cref="UltraDayView.ScrollbarVisible"/> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeScrollbarVisible( )
		{
			// Since the scrollbar is visible by default, only serialize it if it is not visible
			return false == this.scrollbarVisible;
		}

		/// <summary>
		/// Resets the <see cref="UltraDayView.ScrollbarVisible"/> property to its default true.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScrollbarVisible( )
		{
			this.scrollbarVisible = true;
		}

		/// <summary>
		/// Specifies whether to display the time slot descriptor area on the left of the day view where the times of the day are shown for every time slot row.
		/// </summary>
		/// <remarks>
		/// <p class="body">The HideTimeSlotDescriptorArea property lets you show or hide the time slot display in the time slot descriptor area on the left of the Day View interface. In the <b>UltraDayView</b>, the time slot descriptor area displays the time for a time slot in each row on the left of day view. These values are displayed using the format specified by the TimeSlotFormat property. By default the time slots descriptor area displays the time slot in a 12 hour format. See the TimeSlotFormat property to determine how this can be changed to a 24 hour or any other format.</p>
		/// </remarks>
		/// <seealso cref="UltraDayView.Metrics"/>
		/// <seealso cref="UltraDayView.TimeSlotFormat"/>
		[LocalizedDescription("LD_UltraDayView_P_HideTimeSlotDescriptorArea")]
		[LocalizedCategory("LC_Appearance")]
		public bool HideTimeSlotDescriptorArea
		{
			get { return this.hideTimeSlotDescriptorArea; }
			set
			{
				if ( value != this.hideTimeSlotDescriptorArea )
				{
					this.hideTimeSlotDescriptorArea = value;

					// Dirty the TimeSlotDescriptorArea width so its gets recalculated
					this.Metrics.TimeSlotDescriptorAreaMetrics.WidthDirty = true;

					// Hiding or showing the descriptor area changes whether the current-time
					// indicator can be shown, so it is checked again before the elements are
					// dirtied.
					this.VerifyCurrentTimeIndicatorVisibility();

					this.ControlUIElement.DirtyChildElements( );

					this.NotifyPropChange( PropertyIds.HideTimeSlotDescriptorArea );
				}
			}
		}
		/// <summary>
		/// Specifies whether the HideTimeSlotDescriptorArea needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeHideTimeSlotDescriptorArea( )
		{
			return this.hideTimeSlotDescriptorArea;
		}
		/// <summary>
		/// Resets the HideTimeSlotDescriptorArea to default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHideTimeSlotDescriptorArea( )
		{
			this.hideTimeSlotDescriptorArea = false;
		}

		/// <summary>
		/// Gets or sets the color of the idle time bar.
		/// </summary>
		/// <remarks>
		/// <p class="body">The IdleTimeBarColor property determines the color of the idle time bar along the left of the appointment area.</p>
		/// <p class="body"><b>Note:</b> The idle time bar is only shown of the entire day view of time slots can be shown simultaneously. See MinimumVisibleTimeSlots property of <b>UltraDayView</b> for more information.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraDayView_P_IdleTimeBarColor")]
		[LocalizedCategory("LC_Appearance")]
		public Color IdleTimeBarColor
		{
			get	{ return this.idleTimeBarColor; }
			set
			{
				if ( value != this.idleTimeBarColor )
				{
					this.idleTimeBarColor = value;
					this.Invalidate(); 
					this.NotifyPropChange( PropertyIds.IdleTimeBarColor );
				}
			}
		}

		/// <summary>
		/// Specifies whether the IdleTimeBarColor property should be serialized.
		/// </summary>
		protected bool ShouldSerializeIdleTimeBarColor( )
		{
			return this.idleTimeBarColor != Color.White;
		}

		/// <summary>
		/// Resets the IdleTimeBarColor property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIdleTimeBarColor( )
		{
			this.IdleTimeBarColor = Color.White;
		}

		/// <summary>
		/// Returns a reference to the collection containing information about columns visible in day area.
		/// </summary>
		/// <remarks>
		/// <p class="body">This is a read-only collection of <b>InViewColumn</b> objects. The collection provides information about the columns that are currently visible in the day view day area. The control, itself, determines which columns should be visible depending on the dimensions of the control and the value of the InViewColumnCount and GroupingStyle properties.</p>
		/// </remarks>
		/// <seealso cref="UltraDayView.GroupingStyle"/>
		/// <seealso cref="UltraDayView.ColumnScrolling"/>
		/// <seealso cref="UltraDayView.InViewColumnCount"/>
		/// <seealso cref="UltraDayView.InViewGroupCount"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public InViewColumnsCollection InViewColumns
		{
			get
			{
				if (this.inViewColumns == null)
					this.inViewColumns = new InViewColumnsCollection(this);

				return this.inViewColumns;
			}
		}

		/// <summary>
		/// Returns the number of visible day view columns in the day area, using the default <b>PreferredColumnWidth</b> - a read-only property.
		/// </summary>
		/// <remarks>
		/// <p class="body">The InViewColumnCount property determines how many columns are visible in the day view at a given time. The control itself tries to keep an appropriate number of columns within its borders with regard to the current settings for the PreferredColumnWidth, the actual width of the control, and the MinimumColumnWidth of the control.</p>
		/// <p class="body">
		/// <b>Note:</b> This value is the current column count with regard to the current width of the control, NOT the width at the time of designing the control. This value is what the PreferredInViewColumnCount uses to try to find a decent column width for the columns.</p>
		/// </remarks>
		/// <seealso cref="UltraDayView.PreferredColumnWidth"/>
		/// <seealso cref="UltraDayView.MinimumColumnWidth"/>
		/// <seealso cref="UltraDayView.PreferredInViewColumnCount"/>
		/// <seealso cref="UltraDayView.GroupingStyle"/>
		/// <seealso cref="UltraDayView.ColumnScrolling"/>
		/// <seealso cref="UltraDayView.InViewGroupCount"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int InViewColumnCount
		{
			get
			{
				return this.GetInViewColumnCount(this.preferredColumnWidth);
			}
		}

		/// <summary>
		/// Returns the number of in-view columns as if their width was the preferred width.
		/// </summary>
		internal int GetInViewColumnCount(int preferredColWidth)
		{
			// Precedence for the count: preferredColWidth (only when the day area width is known),
			// then preferredInViewColumnCount, then every logical column. Whichever is used, the
			// result is then capped by MinimumColumnWidth and rounded to whole groups.
			int logicalColumnCount = this.LogicalColumnCount;
			int inViewColumnCount = logicalColumnCount;
			int dayAreaWidth = 0;

			// The day area width stays 0 while initializing or before the handle exists. That
			// skips every width-based rule below, so early calls fall back to the preferred count
			// or to all columns.
			if (false == this.initializing )
			{
				if ( this.IsHandleCreated )
					dayAreaWidth = this.Metrics.DayAreaWidth;
			}

			if (preferredColWidth > 0 && dayAreaWidth > 0)
			{
				// if we have a preferred column width specified, calculate inViewColumnCount based 
				// on how many columns can be fitted into the day area given preferred width.
				inViewColumnCount = Math.Max(1, dayAreaWidth / preferredColWidth);
				// Example: a 700 px day area with preferredColWidth 100 fits 7. With 10 logical
				// columns that stays 7; with 5 it becomes 5. Math.Max above ensures at least one
				// column even when preferredColWidth is wider than the area.
				inViewColumnCount = Math.Min(inViewColumnCount, logicalColumnCount);
			}
			else if (this.preferredInViewColumnCount > 0)
				// otherwise, inViewColumnCount is determined by preferredInViewColumnCount,
				// but it cannot be more than logicalColumnCount
				inViewColumnCount = Math.Min(this.preferredInViewColumnCount, logicalColumnCount);
			else
				// if we don't have neither preferredColumnWidth, nor preferredInViewColumnCount
				// specified, we will be showing all available columns (logicalColumnCount).
				// Note: If we have a dayArea width at this point, we may still need to adjust
				// this value below.
				// 
				inViewColumnCount = logicalColumnCount;

			if (dayAreaWidth > 0)
			{
				// if we can determine the width of the day area, make sure that we are 
				// still able to fit available in-view columns into the day area without
				// going below minimumColumnWidth.
				// This check is also necessary since in the code above inViewColumnCount 
				// may have only taken into account either preferredColumnWidth or
				// preferredInViewColumnCount in deciding how many columns should fit in
				// the area. 
				// While we need to take them into account for the ultimate column count, we
				// need to make sure that such count is not lowering the column width to be
				// less than minimum column width allowed.
				// 
				int max = dayAreaWidth / this.MinimumColumnWidth;
				// Example: 700 px with MinimumColumnWidth 120 allows 700 / 120 = 5, so a count of
				// 7 drops to 5. An area narrower than the minimum still keeps one column.
				max = Math.Max(1, max);
				inViewColumnCount = Math.Min(max, inViewColumnCount);
			}


			// With no visible days or no owners there are no columns. 0 is returned here, before
			// the group arithmetic divides by group sizes.
			if (logicalColumnCount == 0)
				return 0;

			// Group rounding applies only when grouped and not scrolling across groups. Then
			// columns must come in whole groups. With ColumnsAcrossGroups a group may be cut off
			// at the edge.
			if (this.ColumnScrollingResolved != DayViewColumnScrolling.ColumnsAcrossGroups
				&& this.groupingStyle != DayViewGroupingStyle.NoGrouping)
			{
				int logicalGroupCount = this.LogicalGroupCount;
				// This assumes every group has the same number of columns. Example: 12 logical
				// columns in 3 groups gives 4 per group.
				int logicalColumnCountInGroup = logicalColumnCount / logicalGroupCount;
				int inViewGroupCount;

				if (this.preferredInViewGroupCount > 0)
					inViewGroupCount = Math.Min(this.preferredInViewGroupCount, logicalGroupCount);
				else if ((preferredColWidth == 0 || dayAreaWidth == 0) && preferredInViewColumnCount > 0)
				{
					// Used only when the count came from preferredInViewColumnCount and not from a
					// width. This is a ceiling, so a partly needed group is counted. Example: 6
					// columns with 4 per group gives 1 + 5 / 4 = 2 groups.
					inViewGroupCount = 1 + (inViewColumnCount - 1) / logicalColumnCountInGroup;
					inViewGroupCount = Math.Min(inViewGroupCount, logicalGroupCount);
				}
				else
				{
					// When the width decided the count, this is a floor, so only groups that fit
					// completely are counted, with a minimum of one. Example: 7 columns with 4 per
					// group gives 1 group.
					inViewGroupCount = Math.Max(1, inViewColumnCount / logicalColumnCountInGroup);
				}

				// make sure that we are not showing more columns than are available
				// in the groups currently displayed.
				inViewGroupCount = Math.Min(inViewGroupCount, inViewColumnCount);

				// The count is first capped at what the chosen groups hold, then cut down to a
				// multiple of the group count. Example: 7 columns with 1 group of 4 gives 4.
				// Example: 7 columns over 2 groups of 4 gives min(7, 8) = 7, then 7 / 2 * 2 = 6.
				if (inViewGroupCount > 0)
				{
					// if more columns are visible than we want bases on the above logic,
					// reduce that number by the 'excess' remainder of logicalColumnCount/inViewGroupCount
					inViewColumnCount = Math.Min(inViewColumnCount, logicalColumnCountInGroup * inViewGroupCount);
					// make sure that inViewColumnCount will lead to the integer inViewGroupCount.
					inViewColumnCount = inViewColumnCount / inViewGroupCount;
					inViewColumnCount *= inViewGroupCount;
				}
			}

			return inViewColumnCount;
		}

		/// <summary>
		/// Returns the number of groups visible in the day area - a read-only property.
		/// </summary>
		/// <remarks>
		/// <p class="body">The InViewGroupCount property gets the number of groups currently visible in the day area of the day view. By knowing this information, you can determine which day or date is represented by each of the columns currently display.</p>
		/// </remarks>
		/// <seealso cref="UltraDayView.GroupingStyle"/>
		/// <seealso cref="UltraDayView.ColumnScrolling"/>
		/// <seealso cref="UltraDayView.InViewColumnCount"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int InViewGroupCount
		{
			get
			{
				// Day View is not grouped, group count is one.
				if (this.groupingStyle == DayViewGroupingStyle.NoGrouping)
					return 1;

				int logicalGroupCount = this.LogicalGroupCount;

				// Fewer than two groups means there is nothing to split, so the column math below
				// runs only when there are at least two groups.
				if ( logicalGroupCount < 2 )
					return 1;

				int logicalColumnCount = this.LogicalColumnCount;
				int logicalColumnCountInGroup = logicalColumnCount / logicalGroupCount;
				int inViewColumnCount = this.InViewColumnCount;

				if (this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups)
				{
					// Across-group scrolling counts every group that is even partly in view, by
					// ceiling division. Example: 5 in-view columns with 4 per group gives (5 + 3)
					// / 4 = 2.
					return (inViewColumnCount + logicalColumnCountInGroup - 1) / logicalColumnCountInGroup;
				}

				// calculate the amount of groups that panels should be divided into.
				int preferredGroupCount;
				if (this.preferredInViewGroupCount > 0)
					preferredGroupCount = Math.Min(this.preferredInViewGroupCount, logicalGroupCount);
				else
					preferredGroupCount = logicalGroupCount;

				// With one column per group, each in-view column is its own group, so the column
				// count is returned directly.
				if (logicalColumnCountInGroup < 2)
					return inViewColumnCount;

				// An explicit preferred group count is honored, up to the number of groups and
				// never more than the number of in-view columns.
				if ( this.preferredInViewGroupCount > 0 )
					return Math.Min( preferredGroupCount, inViewColumnCount );

				// Otherwise this is the ceiling of columns per group. Example: 6 in-view columns
				// with 4 per group gives 2 groups.
				return 1 + (inViewColumnCount - 1) / logicalColumnCountInGroup;
			}
		}

		/// <summary>
		/// Returns a collection containing mappings between shortcuts and UltraDayViewKeyAction type
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraDayViewKeyActionMappings KeyActionMappings
		{
			get
			{
				if ( this.keyActionMappings == null )
					this.keyActionMappings = new UltraDayViewKeyActionMappings();

				return this.keyActionMappings;
			}
		}

		/// <summary>
		/// Returns the logical number of columns displayed in the day view, read-only.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int LogicalColumnCount
		{
			get
			{
				// One logical column per visible day per owner. Example: 5 days for 3 owners gives
				// 15 columns, which the in-view count logic then trims.
				return this.VisibleDays.Count * this.LogicalOwnerCount;
			}
		}

		/// <summary>
		/// Returns or sets the maximum number of visible days to be shown at one time in conjunction with the MinimumColumnWidth setting.
		/// </summary>
		/// <remarks>
		/// <p class="body">This value is used in accordance to any width restrictions of the control with the MinimumColumnWidth property. If the number of days cannot fit into the width of the control with handwith the minimum column width, the last visible day will be cut off and the next column's date header will show and can visually be seen. If the control is made wider, the last visible day will be seen to its full width in addition to a larger portion of the next visible day. If another column-width fits in the width of the control, the next visible day will be visible and the previously mentioned rule will apply.</p>
		/// </remarks>
		/// <seealso cref="UltraDayView.VisibleDays"/>
		/// <seealso cref="UltraDayView.MaximumVisibleDays"/>
		/// <seealso cref="UltraDayView.MinimumColumnWidth"/>
		[LocalizedDescription("LD_UltraDayView_P_MaximumVisibleDays")]
		[LocalizedCategory("LC_Appearance")]
		public int MaximumVisibleDays
		{
			get { return this.maximumVisibleDays; }
			set
			{
				if (this.maximumVisibleDays != value)
				{
					// 0 is allowed and means no explicit maximum. What that resolves to is decided
					// by MaximumVisibleDaysResolved.
					if ( value < 0 )	// When value is 0 - means to not set any maximum limit on then number of days that should be displayed
						throw new ArgumentOutOfRangeException();

					this.maximumVisibleDays = value;

					// Make sure the visible days are correct whenever the max-visible days changes
					this.ReloadVisibleDays( true, true );

					this.DirtyColumnGroupScrollbar( );
					this.NotifyPropChange( PropertyIds.MaximumVisibleDays );
				}
			}
		}
		/// <summary>
		/// Indicates whether the MaximumVisibleDays needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeMaximumVisibleDays( )
		{
			return this.maximumVisibleDays > 0;
		}
		/// <summary>
		/// Resets the MaximumVisibleDays to default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaximumVisibleDays( )
		{
			this.MaximumVisibleDays = 0;
		}

		/// <summary>
		/// Returns the resolved value of <b>MaximumVisibleDays</b>, readonly.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int MaximumVisibleDaysResolved
		{
			get
			{
				// Without an explicit maximum, ungrouped views are capped at 14 days. Grouped
				// views return 0, meaning no cap.
				if (this.maximumVisibleDays > 0)
					return this.maximumVisibleDays;
				else if (this.groupingStyle == DayViewGroupingStyle.NoGrouping)
					return 14;

				return 0;
			}
		}

		/// <summary>
		/// Returns or sets the minimum number of pixels that a column should be.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Note:</b> The value must be at least 1.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraDayView_P_MinimumColumnWidth")]
		[LocalizedCategory("LC_Appearance")]
		public int MinimumColumnWidth
		{
			// The getter never returns less than the color bar width plus 2 px, even though the
			// setter accepts any value of 1 or more. This keeps the division by MinimumColumnWidth
			// in GetInViewColumnCount above zero.
			get { return Math.Max( this.minimumColumnWidth, DayView.TimeSlotUIElement.COLOR_BAR_WIDTH + 2 ); }
			
			set
			{
				if (this.minimumColumnWidth != value)
				{
					if (value < 1)
						throw new ArgumentOutOfRangeException();

					this.minimumColumnWidth = value;	

					this.DirtyColumnGroupScrollbar( );

					// Send the Prop Change notification since usually
					// whenever we change properties, that will affect
					// the display
					//
					this.NotifyPropChange( PropertyIds.MinimumColumnWidth );
				}
			}
		}
		/// <summary>
		/// Indicates whether the MinimumColumnWidth needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeMinimumColumnWidth( )
		{
			return this.minimumColumnWidth != DefaultMinimumColumnWidth;
		}
		/// <summary>
		/// Resets the MinimumColumnWidth to default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumColumnWidth( )
		{
			this.MinimumColumnWidth = DefaultMinimumColumnWidth;
		}

		/// <summary>
		/// Returns or sets the minimum number of visible time slots to at least partially display at any one time in the time slot areas of the day view.
		/// </summary>
		/// <remarks>
		/// <p class="body">The minimum number of time slots visible at any one time with regard to the space available in the time slot area and the height dimensions of the day view.</p>
		/// <p class="body">This is a very coincidental behavior between the width of the control and the MinimumColumnWidth, because the ultimate way to see a given number of time slots in the time slot areas is to size the control appropriately.</p>
		/// <p class="body">If the control is sized at design-time large enough to account for the minimum amount of time slots, the time slot scrollbar will not show and time slots can be displayed from start of day time to end of day time without a scrollbar.</p>
		/// <p class="body">If a design-time width is smaller than the space available to reveal the minimum value given at MinimumVisibleTimeSlots then the time slot scrollbar will show and time slots can still be displayed from start of day time to the end of the day for however many time slots will fit in the designed size of the control.</p>
		/// <p class="body">If the width is passed the width of the control being sized correctly for the amount of minimum time slots shown at once, then the time slot area of the calendar will make time slots larger in appropriate accordance to the given sizing of the control.</p>
		/// <p class="body">This property is very coincidental, because no matter what value is given to this property, the user can still shrink the day view control into a very tiny area that will make absolutely no attempt to show all the time slots in the time slot area at startup of the day view.</p>
		/// <p class="body">Ultimately, the True Office 2003 style of calendaring will have a very large minimum size at design-time which should preclude the display of much less than the 7 hours that the minimum time slots will account for.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraDayView_P_MinimumVisibleTimeSlots")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		public int MinimumVisibleTimeSlots
		{
			get
			{
				return this.minimumVisibleTimeSlots;
			}
			set
			{
				if (this.minimumVisibleTimeSlots == value)
					return;

				if (value < 0)
					throw new System.ArgumentOutOfRangeException("value", value, "Value must be at least '0'");

				// While the component initializes, no metrics are touched. The new value is only
				// stored, and layout is left for later.
				if (false == this.isInitializingComponent)
				{
					// Scrollbar metrics are reset only when the value grows past the visible
					// slots, or when it shrinks while the all-day area is taller than the day
					// area. Other changes just store the value and notify.
					if (value > this.TotalVisibleTimeSlots || (value < this.minimumVisibleTimeSlots && this.AllDayEventManager.AllDayEventAreaHeight > this.Metrics.DayAreaHeight))
					{
						this.ResetTimeSlotScrollbarMetrics();
						this.Metrics.Dirty(DayViewMetric.ScrollbarAreaInfo);
						this.ControlUIElement.DirtyChildElements();
					}
				}

				this.minimumVisibleTimeSlots = value;
				this.NotifyPropChange(PropertyIds.MinimumVisibleTimeSlots);
			}
		}


		/// <summary>
		/// Resolved property which returns the minimum visible time slots.
		/// </summary>
		internal int MinimumVisibleTimeSlotsResolved
		{
			get
			{
				// The value is capped at the total number of slots, so a large setting never asks
				// for more rows than exist.
				if (this.MinimumVisibleTimeSlots > this.TotalTimeSlots)
					return this.TotalTimeSlots;
				else
					return this.MinimumVisibleTimeSlots;
			}
		}

		/// <summary>
		/// Returns or sets the appearance settings for all of the non-working hour time slots in the time slot area of the day view.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_NonWorkingHourTimeSlotAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase NonWorkingHourTimeSlotAppearance
		{
			get
			{
				if ( this.nonWorkingHourTimeSlotAppearanceHolder == null )
				{
					this.nonWorkingHourTimeSlotAppearanceHolder = new AppearanceHolder();
					this.nonWorkingHourTimeSlotAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				this.nonWorkingHourTimeSlotAppearanceHolder.Collection = this.Appearances;

				return this.nonWorkingHourTimeSlotAppearanceHolder.Appearance;
			}
			set
			{
				if ( this.nonWorkingHourTimeSlotAppearanceHolder == null || !this.nonWorkingHourTimeSlotAppearanceHolder.HasAppearance || value != this.nonWorkingHourTimeSlotAppearanceHolder.Appearance )
				{
					if ( this.nonWorkingHourTimeSlotAppearanceHolder == null )
					{
						this.nonWorkingHourTimeSlotAppearanceHolder = new AppearanceHolder();
						this.nonWorkingHourTimeSlotAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}
					this.nonWorkingHourTimeSlotAppearanceHolder.Collection = this.Appearances;

					this.nonWorkingHourTimeSlotAppearanceHolder.Appearance = value;
					this.Invalidate();


					// send the Prop Change notification since usually
					// whenever we change properties, that will affect
					// the display...
					//
					this.NotifyPropChange( PropertyIds.NonWorkingHourTimeSlotAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether the control has an <b>NonWorkingHourTimeSlotAppearance</b>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public bool HasNonWorkingHourTimeSlotAppearance
		{
			get
			{
				return null != this.nonWorkingHourTimeSlotAppearanceHolder && this.nonWorkingHourTimeSlotAppearanceHolder.HasAppearance;
			}
		}


		/// <summary>
		/// Specifies whether the <see cref="UltraDayView.NonWorkingHourTimeSlotAppearance"/> has changed from its default values.
		/// </summary>
		protected bool ShouldSerializeNonWorkingHourTimeSlotAppearance()
		{
			return this.HasNonWorkingHourTimeSlotAppearance && this.nonWorkingHourTimeSlotAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Restores all of the properties of the <see cref="UltraDayView.NonWorkingHourTimeSlotAppearance"/> to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNonWorkingHourTimeSlotAppearance()
		{
			if ( this.HasNonWorkingHourTimeSlotAppearance )
			{
				this.nonWorkingHourTimeSlotAppearanceHolder.Reset();
			}
		}

		/// <summary>
		/// Returns or sets the preferred width for columns.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Note:</b> This is the preferred minimum column width of an In-View column, not the minimum width of any column. This value will not stay in affect when value of InViewColumnCount is set.</p>
		/// </remarks>
		/// <seealso cref="UltraDayView.InViewColumnCount"/>
		[LocalizedDescription("LD_UltraDayView_P_PreferredColumnWidth")]
		[LocalizedCategory("LC_Behavior")]
		public int PreferredColumnWidth
		{
			get { return this.preferredColumnWidth; }
			set
			{
				if (this.preferredColumnWidth != value)
				{	
					// 0 is valid and means no preferred width. GetInViewColumnCount then falls
					// back to PreferredInViewColumnCount.
					if (value < 0)
						throw new ArgumentOutOfRangeException();

					this.preferredColumnWidth = value;	

					this.DirtyColumnGroupScrollbar( );

					this.NotifyPropChange( PropertyIds.PreferredColumnWidth );
				}
			}
		}
		/// <summary>
		/// Indicates whether the PreferredColumnWidth needs to be serialized.
		/// </summary>
		protected bool ShouldSerializePreferredColumnWidth( )
		{
			return this.preferredColumnWidth != 0;
		}
		/// <summary>
		/// Resets the PreferredColumnWidth to default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredColumnWidth( )
		{
			this.PreferredColumnWidth = 0;
		}

		/// <summary>
		/// Returns or sets the optimal number of columns to show in the day area at one time.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_PreferredInViewColumnCount")]
		[LocalizedCategory("LC_Behavior")]
		public int PreferredInViewColumnCount
		{
			get => this.preferredInViewColumnCount;
			set
			{
				if (this.preferredInViewColumnCount != value)
				{
					// 0 means no preferred count. GetInViewColumnCount then shows all logical
					// columns, subject to MinimumColumnWidth.
					if (value < 0)
						throw new ArgumentOutOfRangeException();

					this.preferredInViewColumnCount = value;	

					this.DirtyColumnGroupScrollbar( );

					this.NotifyPropChange( PropertyIds.PreferredInViewColumnCount );
				}
			}
		}
		/// <summary>
		/// Indicates whether the PreferredInViewColumnCount needs to be serialized.
		/// </summary>
		protected bool ShouldSerializePreferredInViewColumnCount( )
		{
			return this.preferredInViewColumnCount != 0;
		}
		/// <summary>
		/// Resets the PreferredInViewColumnCount to default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredInViewColumnCount( )
		{
			this.PreferredInViewColumnCount = 0;
		}

		/// <summary>
		/// Returns or sets the optimal number of column groups to show in the day area at one time.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Note:</b> This property is a preferrence property for the end developer to aid in the optimization of the day view, but it may not always produce this number of column groups, let alone columns.</p>
		/// </remarks>
		/// <seealso cref="UltraDayView.InViewGroupCount"/>
		[LocalizedDescription("LD_UltraDayView_P_PreferredInViewGroupCount")]
		[LocalizedCategory("LC_Behavior")]
		public int PreferredInViewGroupCount
		{
			get { return this.preferredInViewGroupCount; }
			set
			{
				if (this.preferredInViewGroupCount != value)
				{	
					// 0 means no preferred group count. The group count is then derived from the
					// in-view column count.
					if (value < 0)
						throw new ArgumentOutOfRangeException();

					this.preferredInViewGroupCount = value;	

					this.DirtyColumnGroupScrollbar( );

					this.NotifyPropChange( PropertyIds.PreferredInViewGroupCount );
				}
			}
		}
		/// <summary>
		/// Indicates whether the PreferredInViewGroupCount needs to be serialized.
		/// </summary>
		protected bool ShouldSerializePreferredInViewGroupCount( )
		{
			return this.preferredInViewGroupCount != 0;
		}
		/// <summary>
		/// Resets the PreferredInViewGroupCount to default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredInViewGroupCount( )
		{
			this.PreferredInViewGroupCount = 0;
		}


		/// <summary>
		/// Returns or sets the attributes to be used to draw the selected day of one or more selected visible days.
		/// </summary>
		/// <remarks>
		/// <p class="body">A visible day is considered to be selected if the date header container that it belongs to has been selected even if some or all of its columns are not visible.</p>
		/// <p class="body">This style can be used to visually identify one or more days currently selected. For example, you could programmatically select a day by calling the SelectDays in the day view at startup and the selected day would appear in this style. The SelectedVisibleDayAppearance property is used in conjunction with the ActiveVisibleDayAppearance property to emphasize selection within the day view. The UI Object that represents the selected date will display in this style. The ActiveVisibleDayAppearance will be used to show the Active day.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraDayView_P_SelectedVisibleDayAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase SelectedVisibleDayAppearance
		{
			get
			{
				if ( this.selectedVisibleDayAppearanceHolder == null )
				{
					this.selectedVisibleDayAppearanceHolder = new AppearanceHolder();
					this.selectedVisibleDayAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				this.selectedVisibleDayAppearanceHolder.Collection = this.Appearances;

				return this.selectedVisibleDayAppearanceHolder.Appearance;
			}
			set
			{
				if ( this.selectedVisibleDayAppearanceHolder == null || !this.selectedVisibleDayAppearanceHolder.HasAppearance || value != this.selectedVisibleDayAppearanceHolder.Appearance )
				{
					if ( this.selectedVisibleDayAppearanceHolder == null )
					{
						this.selectedVisibleDayAppearanceHolder = new AppearanceHolder();
						this.selectedVisibleDayAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}
					this.selectedVisibleDayAppearanceHolder.Collection = this.Appearances;

					this.selectedVisibleDayAppearanceHolder.Appearance = value;
					this.Invalidate();


					// send the Prop Change notification since usually
					// whenever we change properties, that will affect
					// the display...
					//
					this.NotifyPropChange( PropertyIds.SelectedVisibleDayAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether the control has an <b>SelectedVisibleDayAppearance</b>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public bool HasSelectedVisibleDayAppearance
		{
			get
			{
				return null != this.selectedVisibleDayAppearanceHolder && this.selectedVisibleDayAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Specifies whether the <see cref="UltraDayView.SelectedVisibleDayAppearance"/> has changed from its default values.
		/// </summary>
		protected bool ShouldSerializeSelectedVisibleDayAppearance()
		{
			return this.HasSelectedVisibleDayAppearance && this.selectedVisibleDayAppearanceHolder.ShouldSerialize();
		}
		#endregion // Properties
	}

	#endregion // UltraDayView
}
