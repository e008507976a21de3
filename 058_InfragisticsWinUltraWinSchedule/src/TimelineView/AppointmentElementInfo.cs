/*
 * Works out which parts of an appointment's element fit in its bounds and how large each is. Width
 * is handed out greedily in a fixed order: continuation arrows, recurrence and reminder
 * indicators, subject, time text, appearance image, then location, which takes whatever is left.
 * Each part except the subject is kept only when its width fits the remaining width, so earlier
 * parts crowd out later ones. The subject's measured width is always subtracted and can drive the
 * remainder negative, which excludes every later part. In edit mode only SubjectSize is set, to
 * the whole bounds, and parts not kept stay Size.Empty with empty text.
 */
#region Using directives

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.Misc;
using System.Drawing; 

using Infragistics.Shared.Serialization;
using CultureInfo = System.Globalization.CultureInfo;
#endregion //Using directives

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	internal struct AppointmentElementInfo
	{
		#region Member Vars
		public Size ReminderSize;
		/// <summary>
		/// Left or Right when the indicator is kept, Default otherwise; RecurrenceAlignment works
		/// the same way.
		/// </summary>
		public HAlign ReminderAlignment;
		public Size RecurrenceSize;
		public HAlign RecurrenceAlignment;
		public Size FromArrowSize;
		public Size ToArrowSize;
		public Size SubjectSize;
		public Size LocationSize;
		public Size ImageSize;
		public Size StartAndEndTimeSize;
		public Size StartTimeSize;
		public Size EndTimeSize;
		/// <summary>
		/// The time texts are set only together with their sizes, so an empty size means no text.
		/// </summary>
		public string StartAndEndTimeText;
		public string StartTimeText;
		public string EndTimeText;
		#endregion //Member Vars

		/// <summary>
		/// bounds.Width is the starting budget. resolvedAppearance is read only for its Image.
		/// </summary>
		public AppointmentElementInfo( UltraTimelineView control, Appointment appointment, Rectangle bounds, bool startTimeVisible, bool endTimeVisible, bool isInEditMode, ref AppearanceData resolvedAppearance )
		{
			#region Init Return Values
			ReminderSize = Size.Empty;
			ReminderAlignment = HAlign.Default;

			RecurrenceSize = Size.Empty;
			RecurrenceAlignment = HAlign.Default;

			FromArrowSize = Size.Empty;
			ToArrowSize = Size.Empty;

			SubjectSize = Size.Empty;
			LocationSize = Size.Empty;
			ImageSize = Size.Empty;

			StartAndEndTimeSize = Size.Empty;
			StartTimeSize = Size.Empty;
			EndTimeSize = Size.Empty;

			StartAndEndTimeText = string.Empty;
			StartTimeText = string.Empty;
			EndTimeText = string.Empty;
			#endregion //Init Return Values

			int availableWidth = bounds.Width;
			AppointmentDisplaySettings display = control.AppointmentDisplaySettings;
			Size size = Size.Empty;

			AppearancePropFlags measurementProps = TimelineMetricsBase.MeasurementProps;

			if (isInEditMode)
			{
				
					this.SubjectSize = bounds.Size;
				
			}
			else
			{
				bool isRecurring = appointment.RecurringAppointmentRoot != null;
				bool hasReminder = appointment.HasReminder && appointment.Reminder.Enabled;

				#region Pre-process Start & End Time
				if (!startTimeVisible || !endTimeVisible)
				{
					TimelineViewDateTimeContinuationIndicatorVisibility dateTimeIndicator = display.DateTimeContinuationIndicatorVisibility;
					bool displayStartArrow = !startTimeVisible && (dateTimeIndicator & TimelineViewDateTimeContinuationIndicatorVisibility.From) == TimelineViewDateTimeContinuationIndicatorVisibility.From;
					bool displayEndArrow = !endTimeVisible && (dateTimeIndicator & TimelineViewDateTimeContinuationIndicatorVisibility.To) == TimelineViewDateTimeContinuationIndicatorVisibility.To;

					Size arrowSize = AppointmentDisplaySettings.DateTimeContinuationIndicatorSize;

					// Both arrows need twice the width, and if that doesn't fit, neither is kept.
					// Example: 8-pixel arrows need 16 pixels together.
					size = (displayStartArrow & displayEndArrow)
						? new Size(arrowSize.Width * 2, arrowSize.Height)
						: ((displayStartArrow | displayEndArrow) ? arrowSize : Size.Empty);

					if (false == size.IsEmpty && false == (size.Width > availableWidth))
					{
						availableWidth -= size.Width;

						FromArrowSize = displayStartArrow ? arrowSize : Size.Empty;
						ToArrowSize = displayEndArrow ? arrowSize : Size.Empty;
					}
				}
				#endregion //Pre-process Start & End Time

				#region Pre-process Recurrence

				TimelineViewRecurrenceIndicatorVisibility recurInd = display.RecurrenceIndicatorVisibility;

				size = recurInd == TimelineViewRecurrenceIndicatorVisibility.None
					? Size.Empty
					: AppointmentDisplaySettings.RecurrenceIndicatorSize;

				if (isRecurring && false == size.IsEmpty && false == (size.Width > availableWidth))
				{
					availableWidth -= size.Width;
					this.RecurrenceSize = size;
					// Any visibility other than None or Left puts the indicator on the right; the
					// reminder below follows the same rule.
					this.RecurrenceAlignment = recurInd == TimelineViewRecurrenceIndicatorVisibility.Left ? HAlign.Left : HAlign.Right;
				}

				#endregion //Pre-process Recurrence

				#region Pre-process Reminder

				TimelineViewReminderIndicatorVisibility reminderInd = display.ReminderIndicatorVisibility;

				size = reminderInd == TimelineViewReminderIndicatorVisibility.None
					? Size.Empty
					: AppointmentDisplaySettings.ReminderIndicatorSize;

				if (hasReminder && false == size.IsEmpty && false == (size.Width > availableWidth))
				{
					availableWidth -= size.Width;
					this.ReminderSize = size;
					this.ReminderAlignment = reminderInd == TimelineViewReminderIndicatorVisibility.Left ? HAlign.Left : HAlign.Right;
				}

				#endregion //Pre-process Reminder

				#region Pre-process Subject & AppearanceImage

				if (display.DisplaySubjectResolved)
				{
					EmbeddableEditorBase editor = control.AppointmentEditorResolved;

					// The subject is measured and subtracted without checking it against the space
					// left.
					size = editor.GetSize( control.EmbeddableEditorOwner, appointment, false, true, false, 0 );

					this.SubjectSize = size;
					availableWidth -= size.Width;
				}
 
				#endregion //Pre-process Subject & AppearanceImage

				#region Pre-process Time
				TimelineViewAppointmentTimeVisibility timeVisibility = display.TimeVisibility;

				// All-day appointments show no time. Sizes come from the control's metrics, not
				// from measuring the formatted text.
				if (timeVisibility != TimelineViewAppointmentTimeVisibility.None && appointment.AllDayEvent == false)
				{
					// StartDateTime shows only the start and EndDateTime only the end. Other
					// values show both, joined into one string for BothOnLeft and BothOnRight and
					// as separate parts otherwise.
					bool showEndTime = timeVisibility != TimelineViewAppointmentTimeVisibility.StartDateTime;
					bool showStartTime = timeVisibility != TimelineViewAppointmentTimeVisibility.EndDateTime;

					bool showBoth = timeVisibility == TimelineViewAppointmentTimeVisibility.BothOnLeft
						|| timeVisibility == TimelineViewAppointmentTimeVisibility.BothOnRight;

					string startTime = showStartTime
						? UltraScheduleControlBase.GetFormattedAppointmentTime(appointment, false)
						: string.Empty;

					string endTime = showEndTime
						? UltraScheduleControlBase.GetFormattedAppointmentTime(appointment, true)
						: string.Empty;

					if (showBoth)
					{
						string timeString = string.Format("{0}{1}{2}", startTime, " - ", endTime);

						size = control.Metrics.ActivityTimeSizeRange;
						if (false == (size.Width > availableWidth))
						{
							availableWidth -= size.Width;
							this.StartAndEndTimeSize = size;
							this.StartAndEndTimeText = timeString;
						}
					}
					else
					{
						// The start is tried first, so when room remains for only one time, the
						// start is kept.
						if (showStartTime)
						{
							size = control.Metrics.ActivityTimeSizeSingle;
							if (false == (size.Width > availableWidth))
							{
								availableWidth -= size.Width;
								this.StartTimeSize = size;
								this.StartTimeText = startTime;
							}
						}

						if (showEndTime)
						{
							size = control.Metrics.ActivityTimeSizeSingle;
							if (false == (size.Width > availableWidth))
							{
								availableWidth -= size.Width;
								this.EndTimeSize = size;
								this.EndTimeText = endTime;
							}
						}
					}
				}

				#endregion //Pre-process Time

				#region Pre-process AppearanceImage

				size = display.DisplayAppearanceImageResolved ? AppointmentDisplaySettings.AppearanceImageSize : Size.Empty;
				if (false == size.IsEmpty && false == (size.Width > availableWidth))
				{
					// Space is reserved only when the resolved appearance actually has an image.
					Image image = resolvedAppearance.Image as Image;
					if (image != null)
					{
						availableWidth -= size.Width;
						this.ImageSize = size;
					}
                }
				#endregion //Pre-process AppearanceImage

				#region Pre-process Location

				string location = appointment != null ? appointment.Location : string.Empty;
				
				bool isLocationValid  = !string.IsNullOrEmpty(location);

				if (isLocationValid && display.DisplayLocationResolved && availableWidth > 0)
				{
					// Uses the subject's height, or the bounds height when no subject was
					// measured.
					int subjectHeight = false == this.SubjectSize.IsEmpty
						? this.SubjectSize.Height
						: bounds.Height;

					size = new Size(availableWidth, subjectHeight);
					LocationSize = size;
					availableWidth = 0;
				}

				#endregion //Pre-process Location
			}
		}
	}
}
