using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An activity whose subject the schedule controls edit in place (appointments and notes).
	/// </summary>
	internal interface IEditableActivity
	{
		/// <summary>The kind of the activity.</summary>
		ActivityTypeEnum ActivityType { get; }

		/// <summary>The control whose editor currently edits the activity, or null.</summary>
		UltraScheduleControlBase EditModeControl { get; set; }

		/// <summary>True while an editor edits the activity.</summary>
		bool IsInEditMode { get; }

		/// <summary>True when the activity may not be edited.</summary>
		bool IsReadOnly { get; }

		/// <summary>Selects the activity.</summary>
		void Select();
	}

	/// <summary>
	/// What a schedule control does for the editor that edits its activities in place; the
	/// control's <see cref="UltraScheduleControlBaseEmbeddableEditorOwner"/> hands it on to the editor.
	/// </summary>
	internal interface IEmbeddableEditorOwner
	{
		IEditableActivity ActivityInEditMode { get; }
		bool IsInEditMode { get; }
		bool ExitEditMode(bool forceExit, bool applyChanges);
		bool IsKeyMapped(Keys keyData);
		string GetActivityText(IEditableActivity activity);
		void ResolveEditAppearance(IEditableActivity activity, bool isInEditMode, ref AppearanceData appearance, ref AppearancePropFlags requestedProps);
		void EnterEditModeOnActivity(IEditableActivity activity, EmbeddableUIElementBase embeddableElement);
		bool IsActivityMultiline(IEditableActivity activity);
		EmbeddableEditorBase GetEditor(IEditableActivity activity);
		bool IsActivityInEditMode(IEditableActivity activity);
		bool OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, IEditableActivity activity);
		void OnActivityDoubleClick(IEditableActivity activity);
		bool WrapActivityText(IEditableActivity activity);
		Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker GetSpellChecker(IEditableActivity activity);
	}

	/// <summary>
	/// A day element of the month and week views that accessibility clients navigate.
	/// </summary>
	public interface IAccessibleDayUIElement
	{
		AccessibleObject AccessibilityInstance { get; }
		DateTime Date { get; }
		Day Day { get; }
		UIElement DayUIElement { get; }
		UIElement MultiDayActivityContainingUIElement { get; }
		UIElement DayGroupingUIElement { get; }
		AccessibleObject NavigateActivities(UIElement activityUIElement, AccessibleNavigation navdir);
		ArrayList GetAccessibleActivityUIElements();
	}
}

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// What a control that shows a timeline of date/time intervals gives its metrics, scroll and
	/// appearance managers and its header elements.
	/// </summary>
	internal interface ITimelineControl
	{
		UltraScheduleControlBase Control { get; }
		UltraCalendarInfo CalendarInfo { get; }
		UltraCalendarLook CalendarLook { get; }
		DateTimeInterval PrimaryInterval { get; }
		DateTimeIntervalsCollection AdditionalIntervals { get; }
		DateTimeIntervalsCollectionBase VisibleIntervals { get; }
		Nullable<TimelineViewHeaderTextFormatStyle> DefaultHeaderTextFormatStyle { get; }
		Size ColumnHeaderImageSizeResolved { get; }
		Size ColumnHeaderTextPadding { get; }
		Size HeaderImagePadding { get; }
		UIActionNotification.TimelineUIActionNotifierBase UIActionNotifier { get; }
		TimelineControlAppearanceManagerBase AppearanceManager { get; }
		TimelineMetricsBase Metrics { get; }
		TimelineScrollManagerBase ScrollManager { get; }
		TimelineViewColumnAutoSizing ColumnAutoSizingResolved { get; }
		TimelineViewColumnSizing ColumnSizing { get; }
		UIElementBorderStyle BorderStyle { get; }
		UIRole ControlRole { get; }
		UltraScheduleControlRoleBase ComponentRole { get; }
		ViewStyle ViewStyleResolved { get; }
		bool AreTouchMetricsEnabled { get; }
		bool OwnerHeadersVisibleResolved { get; }
		bool SupportsDateTimeIntervalLabels { get; }
		bool SupportsOnlyEvenlyDivisibleOffsets { get; }
		int ColumnWidth { get; set; }
		int ColumnWidthResolved { get; }
		int MinimumColumnResizeWidthResolved { get; }
		UIRole GetRole(TimelineViewApplicationStylingRole roleId);
		UIRole GetRole(int roleId);
		bool GetHorizontalScrollSettings(out TimelineView.HorizontalScrollSettings scrollSettings);
		bool GetLogicalDayProperties(out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration);
		void ConfigureToolTipInfo(ref ToolTipInfo toolTipInfo, string toolTipText);
		void DirtyControlElement(bool invalidate);
		void MergeAppearance(TimelineAppearance appearanceId, ref AppearanceData appearance, ref AppearancePropFlags props);
		void RaiseColumnHeaderInitializing(ColumnHeaderInitializingEventArgs eventArgs);
		void RaiseDateNavigationButtonClicked(DateNavigationButtonClickedEventArgs eventArgs);
	}
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handles the ColumnResizing notification.</summary>
	public delegate void ColumnResizingHandler(object sender, ColumnResizingEventArgs e);

	/// <summary>Handles the ColumnResized notification.</summary>
	public delegate void ColumnResizedHandler(object sender, ColumnResizedEventArgs e);

	/// <summary>Handles the ColumnAutoSizing notification.</summary>
	public delegate void ColumnAutoSizingHandler(object sender, ColumnAutoSizingEventArgs e);

	/// <summary>Handles the ColumnAutoSized notification.</summary>
	public delegate void ColumnAutoSizedHandler(object sender, ColumnAutoSizedEventArgs e);

	/// <summary>Handles the KeyActionPerforming notification.</summary>
	public delegate void KeyActionPerformingHandler(object sender, KeyActionPerformingEventArgs e);

	/// <summary>Handles the KeyActionPerformed notification.</summary>
	public delegate void KeyActionPerformedHandler(object sender, KeyActionPerformedEventArgs e);

	/// <summary>Handles the RowResizing notification.</summary>
	public delegate void RowResizingHandler(object sender, RowResizingEventArgs e);

	/// <summary>Handles the RowResized notification.</summary>
	public delegate void RowResizedHandler(object sender, RowResizedEventArgs e);

	/// <summary>Handles the Scroll notification.</summary>
	public delegate void ScrollHandler(object sender, ScrollEventArgs e);

	/// <summary>
	/// The user interface actions of the timeline view that an application can follow (resizing,
	/// auto-sizing, key actions, scrolling).
	/// </summary>
	public interface IUIActionNotifier
	{
		event ColumnResizingHandler ColumnResizing;
		event ColumnResizedHandler ColumnResized;
		event ColumnAutoSizingHandler ColumnAutoSizing;
		event ColumnAutoSizedHandler ColumnAutoSized;
		event KeyActionPerformingHandler KeyActionPerforming;
		event KeyActionPerformedHandler KeyActionPerformed;
		event RowResizingHandler RowResizing;
		event RowResizedHandler RowResized;
		event ScrollHandler Scroll;

		/// <summary>The current vertical scroll position of the control.</summary>
		int VerticalScrollPosition { get; }
	}
}
