using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Identifies the properties of the schedule objects in their change notifications.
	/// </summary>
	public enum PropertyIds
	{
		Unknown = 0,
		None,
		Action,
		ActiveDay,
		ActiveDayAppearance,
		ActiveOwner,
		ActiveOwnerHeaderAppearance,
		AdditionalTimeZoneLabel,
		AdditionalTimeZoneUtcOffset,
		AdditionalTimeZoneVisible,
		AllDayEvent,
		AllDayEventAppearance,
		AllDayEventAreaAppearance,
		AllDayEventAreaPreferredMaxHeight,
		AllDayEventAreaScrolling,
		AllDayEventEndTimeBoundary,
		AllPropertiesMember,
		AllPropertiesMemberSerializationMode,
		AllowAllDayEvents,
		AllowColumnResizing,
		AllowFocus,
		AllowRecurringAppointments,
		AlternateMonthAppearance,
		AlternateMonthDayAppearance,
		AlternateMonthDayHeaderAppearance,
		AlternateMonthHeaderAppearance,
		AlternateSelectTypeDay,
		AlternateSelectedDays,
		Appearance,
		Appearances,
		Appointment,
		AppointmentActionsEnabled,
		AppointmentAppearance,
		AppointmentEditor,
		AppointmentEditorComponent,
		AppointmentShadowVisible,
		Appointments,
		AutoAppointmentCreate,
		AutoAppointmentDialog,
		BarColor,
		BindingContext,
		BindingContextControl,
		BorderStyle,
		BorderStyleCalendar,
		BorderStyleDay,
		ButtonStyle,
		CalendarAlign,
		CalendarDetailsBreakMode,
		CalendarDetailsDescriptionAppearance,
		CalendarDetailsHeaderAppearance,
		CalendarInfo,
		CalendarInfoStreamer,
		CalendarLook,
		CalendarLookStreamer,
		ColumnHeaderAppearance,
		ColumnScrolling,
		CompressWeekends,
		CreationFilter,
		CurrentTimeIndicatorVisible,
		CurrentTimeZoneLabel,
		CustomTaskColumns,
		DataBindingsForAppointments,
		DataBindingsForOwners,
		DataMember,
		DataSource,
		Date,
		DateButton,
		DateButtonAction,
		DateButtonCaption,
		DateButtonType,
		DateDeserializationMode,
		DateHeaderAreaAppearance,
		DateHeaderCaptionStyle,
		DateHeaderDayAppearance,
		DateMembersDeserializationMode,
		DateMembersSerializationMode,
		DateRange,
		DateSerializationMode,
		DateSettings,
		DateTimeFormatInfo,
		DateTimeFormatString,
		DayAppearance,
		DayDisplayStyle,
		DayHeaderAppearance,
		DayHeaderHeight,
		DayHeaderHotTrackingAppearance,
		DayOfMonth,
		DayOfWeekCaptionStyle,
		DayOfWeekDisplayStyle,
		DayOfWeekHeaderAppearance,
		DayTextFormat,
		DayWithActivityAppearance,
		DaysOfMonth,
		DaysOfMonthLook,
		DaysOfWeek,
		DaysOfWeekLook,
		DaysOfYear,
		DaysOfYearLook,
		DefaultReminderImage,
		DialogText,
		DisplayInterval,
		DisplayIntervalUnits,
		DrawFilter,
		EditAppearance,
		EmailAddressMember,
		Enabled,
		EndDate,
		EndDateTime,
		EndTime,
		ExcludeNonWorkingDays,
		FilteredByOwners,
		FirstDayOfWeek,
		FirstMonth,
		FirstVisibleTimeSlot,
		GesturesEnabled,
		GroupingStyle,
		HeaderAppearance,
		HideTimeSlotDescriptorArea,
		Holiday,
		HolidayAppearance,
		Holidays,
		Id,
		IdleTimeBarColor,
		IncludeBlankNotesArea,
		IncludeCalendarInfoNotesArea,
		IncludeDateHeaderArea,
		IncludeLinedNotesArea,
		IsRemoved,
		IsWorkDay,
		KeyMember,
		Location,
		Locked,
		LogicalDayDuration,
		LogicalDayOffset,
		LongDescription,
		MaxAlternateSelectedDays,
		MaxDate,
		MaxSelectedDays,
		MaximumPagesPerDay,
		MaximumPagesPerMonth,
		MaximumPagesPerWeek,
		MaximumVisibleDays,
		MemoBreakMode,
		MemoFieldLabelAppearance,
		MemoFieldValueAppearance,
		MemoTitleAppearance,
		MinDate,
		MinimumColumnWidth,
		MinimumVisibleTimeSlots,
		MonthAppearance,
		MonthDayAppearance,
		MonthDimensions,
		MonthHeaderAppearance,
		MonthHeadersVisible,
		MonthOrientation,
		MonthPopupAppearance,
		MonthlyLayoutStyle,
		MonthsOfYear,
		MonthsOfYearLook,
		Name,
		NameMember,
		NonWorkingHourAppearance,
		NonWorkingHourTimeSlotAppearance,
		Note,
		NoteAppearance,
		Notes,
		NotesAreaAppearance,
		NotesAreaHeaderAppearance,
		OccurrenceDuration,
		OccurrenceStartTime,
		Outlook2007ColorSchemes,
		Owner,
		OwnerHeaderAppearance,
		OwnerRecurringDateSettingsCollection,
		OwnerSeperatorStyle,
		Owners,
		PatternDayOfMonth,
		PatternDaysOfWeek,
		PatternFrequency,
		PatternInterval,
		PatternMonthOfYear,
		PatternOccurrenceOfDayInMonth,
		PatternType,
		PlaceHoldersVisible,
		PreferredColumnWidth,
		PreferredInViewColumnCount,
		PreferredInViewGroupCount,
		PrintRange,
		PrintStyle,
		Project,
		Projects,
		RangeEndDate,
		RangeLimit,
		RangeMaxOccurrences,
		RangeStartDate,
		Recurrence,
		Reminder,
		ResizeMode,
		ScrollBarLook,
		ScrollButtonAppearance,
		ScrollButtonsVisible,
		ScrollbarVisible,
		SelectTypeActivity,
		SelectTypeDay,
		SelectedActivities,
		SelectedAppearance,
		SelectedAppointmentAppearance,
		SelectedAppointments,
		SelectedDateRanges,
		SelectedDateTimeRangeAppearance,
		SelectedDayAppearance,
		SelectedDays,
		SelectedHolidayAppearance,
		SelectedHolidays,
		SelectedNoteAppearance,
		SelectedNotes,
		SelectedTimeSlotAppearance,
		SelectedVisibleDayAppearance,
		ShortDescription,
		ShowClickToAddIndicator,
		ShowEditorButtons,
		ShowOwnerHeader,
		SnoozeInterval,
		SnoozeIntervalUnits,
		SnoozeTime,
		Snoozed,
		SpinButtonIntervalSettings,
		StartDate,
		StartDateTime,
		StartTime,
		StyleLibraryName,
		StyleSetName,
		Subject,
		TabNavigation,
		Tag,
		Task,
		TaskDurationWorkingTimePerDay,
		TaskWorkingHourMode,
		Tasks,
		TemplateDateHeaderMonthViewMulti,
		TemplateDayView,
		TemplateMonthViewMulti,
		TemplateMonthViewSingle,
		TemplateTimelineView,
		TemplateWeekView,
		TimeRangeAppearances,
		TimeRangeAppearancesCollection,
		TimeRangesCollection,
		TimeSlotDescriptorAppearance,
		TimeSlotDescriptorLabelStyle,
		TimeSlotInterval,
		TimeSlots,
		TodayAppearance,
		TodayHeaderAppearance,
		ToolTip,
		ToolTipMember,
		TrailingDayAppearance,
		TrailingDaysVisible,
		TriFoldLayoutStyle,
		TriFoldStyleCenter,
		TriFoldStyleLeft,
		TriFoldStyleRight,
		UseAlternateMonthAppearances,
		UseAlternateSelectedDateRanges,
		UseAppStyling,
		ViewStyle,
		Visible,
		VisibleDays,
		VisibleMember,
		VisibleOwners,
		WeekAppearance,
		WeekHeaderAppearance,
		WeekHeaderHotTrackingAppearance,
		WeekNumbersVisible,
		WeekRule,
		WeeklyLayoutStyle,
		WeeksOfYear,
		WeeksOfYearLook,
		WorkDayEndTime,
		WorkDayStartTime,
		WorkingHourAppearance,
		WorkingHourTimeSlotAppearance,
		WorkingHours,
		YearLook,
		YearsList,
	}

	/// <summary>
	/// Identifies the events of the UltraCalendarInfo.
	/// </summary>
	public enum CalendarInfoEventIds
	{
		AfterActiveDayChanged = 0,
		AfterAlternateSelectedDateRangeChange,
		AfterAppointmentAdded,
		AfterAppointmentRemoved,
		AfterCloseAppointmentDialog,
		AfterCloseAppointmentRecurrenceDialog,
		AfterCloseReminderDialog,
		AfterHolidayAdded,
		AfterHolidayRemoved,
		AfterInvokeAppointmentAction,
		AfterNoteAdded,
		AfterNoteRemoved,
		AfterOwnerAdded,
		AfterOwnerRemoved,
		AfterRecurringAppointmentDeleted,
		AfterSelectedAppointmentsChange,
		AfterSelectedDateRangeChange,
		AfterSelectedHolidaysChange,
		AfterSelectedNotesChange,
		AfterSelectedOwnersChange,
		AfterSelectedTasksChange,
		AfterTaskAdded,
		AfterTaskRemoved,
		AppointmentDataError,
		AppointmentDataInitialized,
		BeforeActiveDayChanged,
		BeforeAlternateSelectedDateRangeChange,
		BeforeAppointmentAdded,
		BeforeAppointmentRemoved,
		BeforeDisplayAppointmentDialog,
		BeforeDisplayAppointmentDialogEnded,
		BeforeDisplayAppointmentRecurrenceDialog,
		BeforeDisplayReminderDialog,
		BeforeHolidayAdded,
		BeforeHolidayRemoved,
		BeforeInvokeAppointmentAction,
		BeforeNoteAdded,
		BeforeNoteRemoved,
		BeforeOwnerAdded,
		BeforeOwnerRemoved,
		BeforeRecurringAppointmentDeleted,
		BeforeSelectedAppointmentsChange,
		BeforeSelectedDateRangeChange,
		BeforeSelectedHolidaysChange,
		BeforeSelectedNotesChange,
		BeforeSelectedOwnersChange,
		BeforeSelectedTasksChange,
		BeforeTaskAdded,
		BeforeTaskRemoved,
		CalendarInfoChanged,
		InitializeDay,
		InitializeMonth,
		InitializeWeek,
		InitializeYear,
		NoteDataError,
		NoteDataInitialized,
		OwnerDataError,
		OwnerDataInitialized,
		ProjectDataError,
		ProjectDataInitialized,
		TaskBarTextNeeded,
		TaskConstraintViolation,
		TaskDataError,
		TaskDataInitialized,
		TaskWorkingHourViolation,
		ValidateAppointment,
		ValidateAppointmentRecurrence,
	}

	/// <summary>
	/// Groups of the UltraCalendarInfo events.
	/// </summary>
	public enum CalendarInfoEventGroups
	{
		AllEvents = 0,
		BeforeEvents,
		AfterEvents,
	}

	/// <summary>
	/// Identifies the events of the UltraCalendarLook.
	/// </summary>
	public enum CalendarLookEventIds
	{
		CalendarLookChanged = 0,
	}

	/// <summary>
	/// Groups of the UltraCalendarLook events.
	/// </summary>
	public enum CalendarLookEventGroups
	{
		AllEvents = 0,
		BeforeEvents,
		AfterEvents,
	}

	/// <summary>
	/// Identifies the properties of a Task in its change notifications.
	/// </summary>
	public enum TaskPropertyIds
	{
		None = 0,
		AllowedUIActions,
		BarAppearance,
		BarHeight,
		BarTextAppearance,
		BarTextDateTimeFormat,
		BarTextInside,
		BarTextLeft,
		BarTextRight,
		BarVisible,
		Constraint,
		ConstraintDateTime,
		CustomColumn,
		CustomColumnValue,
		Deadline,
		DeadlineIndicatorAppearance,
		DeadlineIndicatorVisible,
		Dependencies,
		DependencyType,
		Duration,
		EndDateTime,
		EndIndicatorAppearance,
		EndIndicatorVisible,
		Expanded,
		GridSettings,
		IndicatorSize,
		Level,
		Milestone,
		Name,
		Notes,
		ParentTaskId,
		PercentComplete,
		PercentCompleteBarAlignment,
		PercentCompleteBarAppearance,
		PercentCompleteBarHeight,
		PercentCompleteBarVisible,
		Project,
		ResourceInfos,
		Resources,
		RowHeight,
		SortedFields,
		StartDateTime,
		StartIndicatorAppearance,
		StartIndicatorVisible,
		SummaryDurationFormat,
		Task,
		TaskSettings,
		Tasks,
		TimelineSettings,
	}

	/// <summary>
	/// The kind of an activity.
	/// </summary>
	public enum ActivityTypeEnum
	{
		Appointment = 0,
		Holiday,
		Note,
	}

	/// <summary>
	/// Determines on which day an all-day event that ends at midnight is shown as ending.
	/// </summary>
	public enum AllDayEventEndTimeBoundary
	{
		SameDay = 0,
		PreviousDay,
	}

	/// <summary>
	/// The drag actions a task bar allows.
	/// </summary>
	[Flags]
	public enum BarDragActions
	{
		Default = 0,
		None = 0x1,
		Deadline = 0x2,
		Move = 0x4,
		ResizeStart = 0x8,
		ResizeEnd = 0x10,
		Progress = 0x20,
		All = Deadline | Move | ResizeStart | ResizeEnd | Progress,
	}

	/// <summary>
	/// The task field shown as the text of a task bar.
	/// </summary>
	public enum BarTextField
	{
		Default = 0,
		None,
		Name,
		StartDateTime,
		EndDateTime,
		ConstraintDateTime,
		Deadline,
		PercentComplete,
		ResourceNames,
	}

	/// <summary>
	/// The categories of UltraCalendarInfo data that are saved and loaded.
	/// </summary>
	[Flags]
	public enum CalendarInfoCategories
	{
		None = 0,
		AppearancesCollection = 0x1,
		Appointments = 0x2,
		DateSettings = 0x4,
		DaysOfMonth = 0x8,
		DaysOfWeek = 0x10,
		DaysOfYear = 0x20,
		General = 0x40,
		Holidays = 0x80,
		MonthsOfYear = 0x100,
		Notes = 0x200,
		Owners = 0x400,
		Projects = 0x800,
		Tasks = 0x1000,
		WeeksOfYear = 0x2000,
		Years = 0x4000,
	}

	/// <summary>
	/// The categories of UltraCalendarLook settings that are saved and loaded.
	/// </summary>
	[Flags]
	public enum CalendarLookCategories
	{
		None = 0,
		AppearancesCollection = 0x1,
		ColumnAppearances = 0x2,
		DaysOfMonthLook = 0x4,
		DaysOfWeekLook = 0x8,
		DaysOfYearLook = 0x10,
		General = 0x20,
		Layout = 0x40,
		MonthsOfYearLook = 0x80,
		WeeksOfYearLook = 0x100,
		Years = 0x200,
		All = AppearancesCollection | ColumnAppearances | DaysOfMonthLook | DaysOfWeekLook | DaysOfYearLook | General | Layout | MonthsOfYearLook | WeeksOfYearLook | Years,
	}

	/// <summary>
	/// How bound dates are written to the data source.
	/// </summary>
	public enum DateSerializationMode
	{
		Default = 0,
		SerializeDatesAsLocalTime,
		SerializeDatesAsUniversalTime,
	}

	/// <summary>
	/// How dates read from the data source are interpreted.
	/// </summary>
	public enum DateDeserializationMode
	{
		Default = 0,
		IgnoreDateTimeKind,
	}

	/// <summary>
	/// The units of a date interval.
	/// </summary>
	public enum DateIntervalUnits
	{
		Days = 0,
		Weeks,
		Months,
		Years,
	}

	/// <summary>
	/// The units in which a reminder interval is displayed.
	/// </summary>
	public enum DisplayIntervalUnits
	{
		Minutes = 0,
		Hours,
		Days,
		Months,
	}

	/// <summary>
	/// The direction of a date navigation.
	/// </summary>
	public enum DateNavigationDirection
	{
		None = 0,
		Backward,
		Forward,
	}

	/// <summary>
	/// The reason a date entered into the calendar combo was refused.
	/// </summary>
	public enum DateValidationError
	{
		UnableToParseValue = 0,
		ValueLessThanMinDate,
		ValueGreaterThanMaxDate,
	}

	/// <summary>
	/// The first day of the week, or Default for the culture's first day.
	/// </summary>
	public enum FirstDayOfWeek
	{
		Sunday = 0,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday,
		Default,
	}

	/// <summary>
	/// Whether an edit applies to one occurrence or to the whole series.
	/// </summary>
	public enum RecurrenceEditType
	{
		UserSelect = 0,
		Occurrence,
		Series,
	}

	/// <summary>
	/// The task a pass of the recurrence engine performs.
	/// </summary>
	public enum RecurrenceEngineTaskType
	{
		PopulateList = 0,
		GetNextOccurrence,
		QueryHasActivity,
		CalculateRangeEndDate,
	}

	/// <summary>
	/// The frequency of a recurrence pattern.
	/// </summary>
	public enum RecurrencePatternFrequency
	{
		Daily = 0,
		Weekly,
		Monthly,
		Yearly,
	}

	/// <summary>
	/// Which occurrence of a day in a month a pattern falls on.
	/// </summary>
	public enum RecurrencePatternOccurrenceOfDayInMonth
	{
		None = 0,
		First,
		Second,
		Third,
		Fourth,
		Last,
	}

	/// <summary>
	/// Whether a pattern names its day explicitly or calculates it.
	/// </summary>
	public enum RecurrencePatternType
	{
		Explicit = 0,
		Calculated,
	}

	/// <summary>
	/// How the range of a recurrence ends.
	/// </summary>
	public enum RecurrenceRangeLimit
	{
		NoLimit = 0,
		LimitByNumberOfOccurrences,
		LimitByDate,
	}

	/// <summary>
	/// The format of saved settings.
	/// </summary>
	public enum SaveSettingsFormat
	{
		Binary = 0,
		Xml,
	}

	/// <summary>
	/// What a selectable time slot is used for.
	/// </summary>
	public enum SelectableTimeSlotType
	{
		TimeSlotSelection = 0,
		AppointmentResizing,
	}

	/// <summary>
	/// The units of a reminder's snooze interval.
	/// </summary>
	public enum SnoozeIntervalUnits
	{
		Minutes = 0,
		Hours,
		Days,
		Months,
		MinutesBefore,
		HoursBefore,
		DaysBefore,
		MonthsBefore,
	}

	/// <summary>
	/// The task field that tasks are sorted by.
	/// </summary>
	public enum SortableTaskField
	{
		Name = 0,
		Duration,
		StartDateTime,
		EndDateTime,
		Constraint,
		ConstraintDateTime,
		Deadline,
		PercentComplete,
		Milestone,
		Custom,
	}

	/// <summary>
	/// The change made to a task columns collection.
	/// </summary>
	public enum TaskColumnsCollectionChangeType
	{
		Add = 0,
		Remove,
		Change,
	}

	/// <summary>
	/// The scheduling constraint of a task.
	/// </summary>
	public enum TaskConstraint
	{
		AsSoonAsPossible = 0,
		AsLateAsPossible,
		MustStartOn,
		MustFinishOn,
		StartNoEarlierThan,
		StartNoLaterThan,
		FinishNoEarlierThan,
		FinishNoLaterThan,
	}

	/// <summary>
	/// What happens when a change violates a task constraint.
	/// </summary>
	public enum TaskConstraintViolationAction
	{
		Cancel = 0,
		Override,
	}

	/// <summary>
	/// Why a change violates a task constraint.
	/// </summary>
	public enum TaskConstraintViolationReason
	{
		None = 0,
		StartDateTimeConflict,
		DependencyConflict,
		ProjectStartDateConflict,
		SummaryConflict,
		SubTaskConflict,
	}

	/// <summary>
	/// How a dependent task is linked to the task it depends on.
	/// </summary>
	public enum TaskDependencyType
	{
		FinishToStart = 0,
		StartToStart,
		FinishToFinish,
		StartToFinish,
	}

	/// <summary>
	/// The actions the user may perform on a task bar.
	/// </summary>
	[Flags]
	public enum TaskUIActions
	{
		None = 0,
		DragDeadline = 0x1,
		DragDuration = 0x2,
		DragMove = 0x4,
		DragProgress = 0x8,
		All = DragDeadline | DragDuration | DragMove | DragProgress,
	}

	/// <summary>
	/// The unit in which a task duration is shown.
	/// </summary>
	public enum TimeSpanFormat
	{
		Minutes = 0,
		Hours,
		Days,
		Weeks,
	}

	/// <summary>
	/// The days of the week, numbered as System.DayOfWeek.
	/// </summary>
	public enum DayOfWeekEnum
	{
		Sunday = 0,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday,
	}

	/// <summary>
	/// The days of the week a recurrence pattern falls on; each day is the bit 2 to the power of its
	/// System.DayOfWeek value.
	/// </summary>
	[Flags]
	public enum RecurrencePatternDaysOfWeek
	{
		None = 0,
		Sunday = 0x1,
		Monday = 0x2,
		Tuesday = 0x4,
		Wednesday = 0x8,
		Thursday = 0x10,
		Friday = 0x20,
		Saturday = 0x40,
		AllWeekdays = Monday | Tuesday | Wednesday | Thursday | Friday,
		AllWeekendDays = Saturday | Sunday,
		All = AllWeekdays | AllWeekendDays,
	}

	/// <summary>
	/// The fields of a task, the keys of the task grid's columns.
	/// </summary>
	public enum TaskField
	{
		RowNumber = 0,
		Name,
		Duration,
		StartDateTime,
		EndDateTime,
		Dependencies,
		Resources,
		Notes,
		Constraint,
		ConstraintDateTime,
		Deadline,
		PercentComplete,
		Milestone,
		Custom,
	}

	/// <summary>
	/// The bindable members of an OwnersDataBinding; the order is that of its notification mapping.
	/// </summary>
	public enum OwnersDataBindingPropertyId
	{
		KeyMember = 0,
		NameMember,
		EmailAddressMember,
		VisibleMember,
		ToolTipMember,
		AllPropertiesMember,
	}

	/// <summary>
	/// The bindable members of a ProjectsDataBinding; each indexes its array of member names.
	/// </summary>
	public enum ProjectsDataBindingPropertyIds
	{
		None = -1,
		NameMember = 0,
		StartDateMember,
		AllPropertiesMember,
		IdMember,
		KeyMember,
	}

	/// <summary>
	/// The bound values of a Project whose cached value is out of date.
	/// </summary>
	[Flags]
	public enum ProjectBoundPropertyIds
	{
		None = 0,
		Id = 0x1,
		Key = 0x2,
		Name = 0x4,
		StartDate = 0x8,
		All = Id | Key | Name | StartDate,
	}

	/// <summary>
	/// The bound values of a Task whose cached value is out of date.
	/// </summary>
	[Flags]
	public enum TaskBoundPropertyIds
	{
		None = 0,
		Name = 0x1,
		StartDateTime = 0x2,
		Duration = 0x4,
		ParentTaskId = 0x8,
		Id = 0x10,
		ProjectKey = 0x20,
		Constraint = 0x40,
		ConstraintDateTime = 0x80,
		Deadline = 0x100,
		Milestone = 0x200,
		Notes = 0x400,
		PercentComplete = 0x800,
		All = Name | StartDateTime | Duration | ParentTaskId | Id | ProjectKey | Constraint | ConstraintDateTime | Deadline | Milestone | Notes | PercentComplete,
	}
	/// <summary>
	/// Which selectable day GetClosestSelectableDate looks for, relative to the date it starts from.
	/// </summary>
	[Flags]
	public enum ClosestDayToReturn
	{
		CurrentDay = 0x1,
		Before = 0x2,
		After = 0x4,
		BeforeOrAfter = Before | After,
		OnOrBefore = CurrentDay | Before,
		OnOrAfter = CurrentDay | After,
		BeforeOnOrAfter = CurrentDay | Before | After,
	}

	/// <summary>
	/// The vertical alignment of the percent complete bar inside a task bar.
	/// </summary>
	public enum PercentCompleteBarAlignment
	{
		Default = 0,
		Top,
		Middle,
		Bottom,
	}

	/// <summary>
	/// Identifies the properties of a TaskColumn and its collection in their change notifications.
	/// </summary>
	public enum TaskColumnPropertyIds
	{
		AddTaskColumn = 0,
		RemoveTaskColumn,
		DataType,
		DefaultValue,
		IsPersisted,
	}

	/// <summary>
	/// The members of an Appointment; a variance and a bound appointment mark with them which of its
	/// values are its own or out of date.
	/// </summary>
	[Flags]
	internal enum AppointmentPropIds
	{
		None = 0,
		StartDateTime = 0x1,
		EndDateTime = 0x2,
		Subject = 0x4,
		Description = 0x8,
		Location = 0x10,
		AllDayEvent = 0x20,
		OwnerKey = 0x40,
		Locked = 0x80,
		Visible = 0x100,
		DataKey = 0x200,
		BarColor = 0x400,
		Appearance = 0x800,
		Reminder_Enabled = 0x1000,
		Reminder_DisplayInterval = 0x2000,
		Reminder_DisplayIntervalUnits = 0x4000,
		Reminder_SnoozeInfo = 0x8000,
		IsRemoved = 0x10000,
		All = 0x1ffff,
	}

	/// <summary>
	/// The bindable members of an AppointmentsDataBinding; each indexes its arrays of member names
	/// and property descriptors.
	/// </summary>
	public enum AppointmentsDataBindingPropertyId
	{
		StartDateTimeMember = 0,
		EndDateTimeMember,
		SubjectMember,
		DescriptionMember,
		AllDayEventMember,
		ReminderEnabledMember,
		ReminderIntervalMember,
		ReminderUnitsMember,
		OwnerKeyMember,
		DataKeyMember,
		RecurrenceMember,
		RecurrenceIdMember,
		OriginalStartDateTimeMember,
		AllPropertiesMember,
	}

	/// <summary>
	/// The bindable members of a NotesDataBinding; each indexes its arrays of member names and
	/// property descriptors.
	/// </summary>
	public enum NotesDataBindingPropertyId
	{
		DateMember = 0,
		DescriptionMember,
		OwnerKeyMember,
		DataKeyMember,
		AllPropertiesMember,
	}

	/// <summary>
	/// The states of the schedule controls' styling roles beyond the common ones; each has the
	/// value of the RoleState bit it stands for, so it is cast to RoleState.
	/// </summary>
	public enum ScheduleControlBaseApplicationStylingRoleState
	{
		/// <summary>
		/// A day that has activity (appointments, holidays or notes).
		/// </summary>
		WithActivity = (int)Infragistics.Win.AppStyling.RoleState.WithActivity,

		/// <summary>
		/// A time slot in the working hours.
		/// </summary>
		WorkTime = (int)Infragistics.Win.AppStyling.RoleState.WorkTime,
	}

	/// <summary>
	/// The application styling roles of the parts of the schedule controls.
	/// </summary>
	public enum ScheduleControlBaseApplicationStylingRole
	{
		ActivityArea = 0,
		AllDayActivityArea,
		AppointmentElement,
		CalendarDay,
		CalendarDay_Today,
		DayCurrent,
		DayHeader,
		DayHeaderLabel,
		DayWeek,
		DesignatedBackArea,
		EmptyAllDayEventArea,
		EmptyAppointmentArea,
		HolidayElement,
		MonthMultiDay,
		MonthMultiDayPart,
		ScheduleAllDayEvent,
		ScheduleAppointment,
		ScheduleAppointmentAllDay,
		ScheduleClickToAddAllDayEvent,
		ScheduleClickToAddAppointment,
		ScheduleCurrentDay,
		ScheduleCurrentDayHeader,
		ScheduleDay,
		ScheduleDayHeader,
		ScheduleDayNumber,
		ScheduleDayOfWeekHeader,
		ScheduleDayToday,
		ScheduleHoliday,
		ScheduleMonth,
		ScheduleMonthHeader,
		ScheduleMoreActivityIndicatorDown,
		ScheduleNonWorkingDay,
		ScheduleNote,
		ScheduleOwner,
		ScheduleOwnerHeader,
		ScheduleToday,
		ScheduleTrailingCurrentDay,
		ScheduleTrailingDay,
		ScheduleWeek,
		ScheduleWeekHeader,
		ScheduleWorkingDay,
		ScrollDownButton,
		ScrollUpButton,
		TodayDayHeader,
		TodayDayHeaderLabel,
		TodayHeaderArea,
		TrailingDay,
		TrailingDayToday,
	}

	/// <summary>
	/// The looks of dates that ResetDateLooks resets.
	/// </summary>
	[Flags]
	public enum LookObjects
	{
		YearLooks = 0x1,
		MonthLooks = 0x2,
		WeekLooks = 0x4,
	}

}
