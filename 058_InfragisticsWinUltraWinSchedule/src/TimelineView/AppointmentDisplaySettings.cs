/*
 * Holds the display options for appointments in a timeline view and runs the interactive resizing
 * of one appointment at a time. AppointmentDisplaySettings stores nine options. Each setter stores
 * a changed value and raises a property-change notification, and matching ShouldSerialize and
 * Reset methods compare against the declared defaults. Those same checks decide what GetObjectData
 * writes and what the deserialization constructor reads back. AppointmentResizingManager expects
 * StartResize first, then AppointmentResizingHelper for each Beginning, Continuing, Ending or
 * Canceling step, and finally EndResize to clear its state. During a resize, DoDragScrollIfNeeded
 * runs a timer that scrolls the control horizontally while the pointer stays near its left or
 * right edge.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;

using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using Infragistics.Win.UIActionNotification;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region AppointmentDisplaySettings

	/// <summary>
	/// Settings that determine what information about an appointment is displayed, as well as some other presentational options spanning the appearance, operational, and behavioral areas of appointment view elements.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	[Serializable]
	public class AppointmentDisplaySettings : Infragistics.Shared.SubObjectBase, ISerializable
	{
		#region Constants

		/// <summary>
		/// Size of the <see cref="Appointment.AppearanceImage"/> when displayed within an <see cref="AppointmentUIElement"/>.
		/// </summary>
		public static readonly Size AppearanceImageSize = new Size(16, 16);

		/// <summary>
		/// Size of the reminder indicaor that is displayed within an <see cref="AppointmentUIElement"/> when the <see cref="Appointment.HasReminder"/> property is <b>True</b>.
		/// </summary>
		public static readonly Size ReminderIndicatorSize = new Size(16, 13);

		/// <summary>
		/// Size of the recurrence indicaor that is displayed within an <see cref="AppointmentUIElement"/> when the <see cref="Appointment.IsRecurring"/> property is <b>True</b>.
		/// </summary>
		public static readonly Size RecurrenceIndicatorSize = new Size(14, 13);

		/// <summary>
		/// Size of the date/time continuation indicaor that is displayed within an <see cref="AppointmentUIElement"/> when either the <see cref="Appointment.ContinuesBefore"/> or <see cref="Appointment.ContinuesAfter"/> properties are <b>True</b>.
		/// </summary>
		public static readonly Size DateTimeContinuationIndicatorSize = new Size(9, 9);

		/// <summary>
		/// Default value for the <see cref="BarColorIndicatorHeight"/> property.
		/// </summary>
		public const int DefaultBarColorIndicatorHeightActual = 2;

		/// <summary>
		/// Default value for the <see cref="BarColorIndicatorVisibility"/> property.
		/// </summary>
		public const TimelineViewBarColorIndicatorVisibility DefaultBarColorIndicatorVisibility = TimelineViewBarColorIndicatorVisibility.ShowOnTop;

		/// <summary>
		/// Default value for the <see cref="ReminderIndicatorVisibility"/> property.
		/// </summary>
		public const TimelineViewReminderIndicatorVisibility DefaultReminderIndicatorVisibility = TimelineViewReminderIndicatorVisibility.None;

		/// <summary>
		/// Default value for the <see cref="RecurrenceIndicatorVisibility"/> property.
		/// </summary>
		public const TimelineViewRecurrenceIndicatorVisibility DefaultRecurrenceIndicatorVisibility = TimelineViewRecurrenceIndicatorVisibility.Right;

		/// <summary>
		/// Default value for the <see cref="DateTimeContinuationIndicatorVisibility"/> property.
		/// </summary>
		public const TimelineViewDateTimeContinuationIndicatorVisibility DefaultDateTimeContinuationIndicatorVisibility = TimelineViewDateTimeContinuationIndicatorVisibility.Both;

		/// <summary>
		/// Default value for the <see cref="TimeVisibility"/> property.
		/// </summary>
		public const TimelineViewAppointmentTimeVisibility DefaultTimeVisibility = TimelineViewAppointmentTimeVisibility.None;

		#endregion //Constants
		
		#region Member Variables

		/// <summary>
		/// Each initializer equals the matching Default constant, so on a new instance every
		/// ShouldSerialize method returns false and GetObjectData writes nothing except an optional
		/// tag.
		/// </summary>
		private TimelineViewBarColorIndicatorVisibility barColorIndicatorVisibility = TimelineViewBarColorIndicatorVisibility.ShowOnTop;
		private TimelineViewReminderIndicatorVisibility reminderIndicatorVisibility = TimelineViewReminderIndicatorVisibility.None;
		private TimelineViewRecurrenceIndicatorVisibility recurrenceIndicatorVisibility = TimelineViewRecurrenceIndicatorVisibility.Right;
		private TimelineViewDateTimeContinuationIndicatorVisibility dateTimeContinuationIndicatorVisibility = TimelineViewDateTimeContinuationIndicatorVisibility.Both;
		/// <summary>
		/// These three-state values are treated by the Resolved properties below as shown unless
		/// explicitly False, so Default behaves like True.
		/// </summary>
		private DefaultableBoolean displayAppearanceImage = DefaultableBoolean.Default;
		private DefaultableBoolean displaySubject = DefaultableBoolean.Default;
		private DefaultableBoolean displayLocation = DefaultableBoolean.Default;
		private TimelineViewAppointmentTimeVisibility timeVisibility = TimelineViewAppointmentTimeVisibility.None;
		/// <summary>
		/// Zero means unset. The setter clamps negatives to zero, and
		/// BarColorIndicatorHeightResolved then substitutes DefaultBarColorIndicatorHeightActual.
		/// </summary>
		private int barColorIndicatorHeight = 0;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public AppointmentDisplaySettings()
		{
		}

		#endregion // Constructor

		#region Properties

		#region Public Properties

		#region BarColorIndicatorHeight
		/// <summary>
		/// Specifies the height of the bar color indicator.
		/// </summary>
		[LocalizedDescription("LD_AppointmentDisplaySettings_BarColorIndicatorHeight")]
		[LocalizedCategory("LC_Appearance")]
		public int BarColorIndicatorHeight
		{
			get
			{
				return this.barColorIndicatorHeight;
			}
			set
			{
				// Negative heights become zero, the unset state. For example, setting -5 stores 0,
				// and the resolved height then becomes 2.
				value = Math.Max(value, 0);

				// Listeners are notified only on a real change, so assigning the current value, or
				// a second negative after a first clamped one, raises nothing.
				if (value != this.barColorIndicatorHeight)
				{
					this.barColorIndicatorHeight = value;

					this.NotifyPropChange(TimelineViewPropertyIds.BarColorIndicatorHeight);
				}
			}
		}

		/// <summary>
		/// Used by designers when determining if the <see cref="BarColorIndicatorHeight" /> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeBarColorIndicatorHeight()
		{
			// Any positive height counts as a customization. Zero is the only other value the
			// setter allows; it is the default and is not written.
			return this.barColorIndicatorHeight > 0;
		}

		/// <summary>
		/// Resets the <see cref="BarColorIndicatorHeight"/> property to its default value.
		/// </summary>
		public void ResetBarColorIndicatorHeight()
		{
			// This goes through the setter, so a notification is raised only if the height was
			// positive before the reset.
			this.BarColorIndicatorHeight = 0;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="BarColorIndicatorHeight"/> property. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int BarColorIndicatorHeightResolved
		{
			get
			{
				int tempHeight = this.BarColorIndicatorHeight;

				// A stored 0 yields the constant 2, while a stored 5 yields 5, so callers that
				// draw the indicator should use this rather than the raw property.
				return tempHeight > 0 ? tempHeight : DefaultBarColorIndicatorHeightActual;
			}
		}

		#endregion BarColorIndicatorHeight

		#region BarColorIndicatorVisibility

		/// <summary>
		/// Specifies where the bar color indicator is displayed (if at all).
		/// </summary>
		[LocalizedDescription("LD_AppointmentDisplaySettings_BarColorIndicatorVisibility")]
		[LocalizedCategory("LC_Appearance")]
		public TimelineViewBarColorIndicatorVisibility BarColorIndicatorVisibility
		{
			get
			{
				return this.barColorIndicatorVisibility;
			}
			set
			{
				// Every enum and DefaultableBoolean property below follows the same pattern: the
				// field changes, and listeners are notified, only when the new value differs.
				if (value != this.barColorIndicatorVisibility)
				{
					this.barColorIndicatorVisibility = value;

					this.NotifyPropChange(TimelineViewPropertyIds.BarColorIndicatorVisibility);
				}
			}
		}

		/// <summary>
		/// Used by designers when determining if the <see cref="BarColorIndicatorVisibility" /> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeBarColorIndicatorVisibility()
		{
			// This compares against the same constant that the field initializer and Reset use, so
			// all three must agree for the default to be left out of serialization.
			return this.barColorIndicatorVisibility != DefaultBarColorIndicatorVisibility;
		}

		/// <summary>
		/// Resets the <see cref="BarColorIndicatorVisibility"/> property to its default value.
		/// </summary>
		public void ResetBarColorIndicatorVisibility()
		{
			this.BarColorIndicatorVisibility = DefaultBarColorIndicatorVisibility;
		}

		#endregion // BarColorIndicatorVisibility

		#region ReminderIndicatorVisibility

		/// <summary>
		/// Specifies where the reminder indicator is displayed (if at all).
		/// </summary>
		[LocalizedDescription("LD_AppointmentDisplaySettings_ReminderIndicatorVisibility")]
		[LocalizedCategory("LC_Appearance")]
		public TimelineViewReminderIndicatorVisibility ReminderIndicatorVisibility
		{
			get
			{
				return this.reminderIndicatorVisibility;
			}
			set
			{
				if (value != this.reminderIndicatorVisibility)
				{
					this.reminderIndicatorVisibility = value;

					this.NotifyPropChange(TimelineViewPropertyIds.ReminderIndicatorVisibility);
				}
			}
		}

		/// <summary>
		/// Used by designers when determining if the <see cref="ReminderIndicatorVisibility" /> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeReminderIndicatorVisibility()
		{
			return this.reminderIndicatorVisibility != DefaultReminderIndicatorVisibility;
		}

		/// <summary>
		/// Resets the <see cref="ReminderIndicatorVisibility"/> property to its default value.
		/// </summary>
		public void ResetReminderIndicatorVisibility()
		{
			// Resetting through the property rather than the field means a reset from a
			// non-default value is announced like any other change.
			this.ReminderIndicatorVisibility = DefaultReminderIndicatorVisibility;
		}

		#endregion // ReminderIndicatorVisibility

		#region RecurrenceIndicatorVisibility

		/// <summary>
		/// Specifies where the recurrence indicator is displayed (if at all).
		/// </summary>
		[LocalizedDescription("LD_AppointmentDisplaySettings_RecurrenceIndicatorVisibility")]
		[LocalizedCategory("LC_Appearance")]
		public TimelineViewRecurrenceIndicatorVisibility RecurrenceIndicatorVisibility
		{
			get
			{
				return this.recurrenceIndicatorVisibility;
			}
			set
			{
				if (value != this.recurrenceIndicatorVisibility)
				{
					this.recurrenceIndicatorVisibility = value;

					this.NotifyPropChange(TimelineViewPropertyIds.RecurrenceIndicatorVisibility);
				}
			}
		}

		/// <summary>
		/// Used by designers when determining if the <see cref="RecurrenceIndicatorVisibility" /> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeRecurrenceIndicatorVisibility()
		{
			return this.recurrenceIndicatorVisibility != DefaultRecurrenceIndicatorVisibility;
		}

		/// <summary>
		/// Resets the <see cref="RecurrenceIndicatorVisibility"/> property to its default value.
		/// </summary>
		public void ResetRecurrenceIndicatorVisibility()
		{
			this.RecurrenceIndicatorVisibility = DefaultRecurrenceIndicatorVisibility;
		}

		#endregion // RecurrenceIndicatorVisibility

		#region DateTimeContinuationIndicatorVisibility

		/// <summary>
		/// Specifies where the date/time continuation indicator is displayed (if at all).
		/// </summary>
		[LocalizedDescription("LD_AppointmentDisplaySettings_DateTimeContinuationIndicatorVisibility")]
		[LocalizedCategory("LC_Appearance")]
		public TimelineViewDateTimeContinuationIndicatorVisibility DateTimeContinuationIndicatorVisibility
		{
			get
			{
				return this.dateTimeContinuationIndicatorVisibility;
			}
			set
			{
				if (value != this.dateTimeContinuationIndicatorVisibility)
				{
					this.dateTimeContinuationIndicatorVisibility = value;

					this.NotifyPropChange(TimelineViewPropertyIds.DateTimeContinuationIndicatorVisibility);
				}
			}
		}

		/// <summary>
		/// Used by designers when determining if the <see cref="DateTimeContinuationIndicatorVisibility" /> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDateTimeContinuationIndicatorVisibility()
		{
			return this.dateTimeContinuationIndicatorVisibility != DefaultDateTimeContinuationIndicatorVisibility;
		}

		/// <summary>
		/// Resets the <see cref="DateTimeContinuationIndicatorVisibility"/> property to its default value.
		/// </summary>
		public void ResetDateTimeContinuationIndicatorVisibility()
		{
			this.DateTimeContinuationIndicatorVisibility = DefaultDateTimeContinuationIndicatorVisibility;
		}

		#endregion // DateTimeContinuationIndicatorVisibility

		#region DisplayAppearanceImage

		/// <summary>
		/// Specifies whether <see cref="Appointment.AppearanceImage"/> will be displayed on appropriate appointment element (<b>True</b>) or not (<b>False</b>).
		/// </summary>
		[LocalizedDescription("LD_AppointmentDisplaySettings_DisplayAppearanceImage")]
		[LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean DisplayAppearanceImage
		{
			get
			{
				return this.displayAppearanceImage;
			}
			set
			{
				if (value != this.displayAppearanceImage)
				{
					this.displayAppearanceImage = value;

					this.NotifyPropChange(TimelineViewPropertyIds.DisplayAppearanceImage);
				}
			}
		}

		/// <summary>
		/// Used by designers when determining if the <see cref="DisplayAppearanceImage" /> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDisplayAppearanceImage()
		{
			// Default is the unset state here, so an explicit True is written just as an explicit
			// False is.
			return this.displayAppearanceImage != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the <see cref="DisplayAppearanceImage"/> property to its default value.
		/// </summary>
		public void ResetDisplayAppearanceImage()
		{
			this.DisplayAppearanceImage = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="DisplayAppearanceImage"/> property. 
		/// </summary>
		internal bool DisplayAppearanceImageResolved
		{
			get
			{
				DefaultableBoolean value = this.DisplayAppearanceImage;

				// Default and True both resolve to true, so the image shows unless the value is
				// explicitly False.
				return value != DefaultableBoolean.False;
			}
		}

		#endregion // DisplayAppearanceImage

		#region DisplaySubject

		/// <summary>
		/// Specifies whether <see cref="Appointment.Subject"/> will be displayed in the <see cref="AppointmentUIElement"/> (<b>True</b>) or not (<b>False</b>).
		/// </summary>
		[LocalizedDescription("LD_AppointmentDisplaySettings_DisplaySubject")]
		[LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean DisplaySubject
		{
			get
			{
				return this.displaySubject;
			}
			set
			{
				if (value != this.displaySubject)
				{
					this.displaySubject = value;

					this.NotifyPropChange(TimelineViewPropertyIds.DisplaySubject);
				}
			}
		}

		/// <summary>
		/// Used by designers when determining if the <see cref="DisplaySubject" /> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDisplaySubject()
		{
			return this.displaySubject != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the <see cref="DisplaySubject"/> property to its default value.
		/// </summary>
		public void ResetDisplaySubject()
		{
			this.DisplaySubject = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="DisplaySubject"/> property. 
		/// </summary>
		internal bool DisplaySubjectResolved
		{
			get
			{
				DefaultableBoolean value = this.DisplaySubject;

				// As with the image, only an explicit False hides the subject.
				return value != DefaultableBoolean.False;
			}
		}

		#endregion // DisplaySubject

		#region DisplayLocation

		/// <summary>
		/// Specifies whether <see cref="Appointment.Location"/> will be displayed in the <see cref="AppointmentUIElement"/> (<b>True</b>) or not (<b>False</b>).
		/// </summary>
		[LocalizedDescription("LD_AppointmentDisplaySettings_DisplayLocation")]
		[LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean DisplayLocation
		{
			get
			{
				return this.displayLocation;
			}
			set
			{
				if (value != this.displayLocation)
				{
					this.displayLocation = value;

					this.NotifyPropChange(TimelineViewPropertyIds.DisplayLocation);
				}
			}
		}

		/// <summary>
		/// Used by designers when determining if the <see cref="DisplayLocation" /> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeDisplayLocation()
		{
			return this.displayLocation != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the <see cref="DisplayLocation"/> property to its default value.
		/// </summary>
		public void ResetDisplayLocation()
		{
			this.DisplayLocation = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="DisplayLocation"/> property. 
		/// </summary>
		internal bool DisplayLocationResolved
		{
			get
			{
				DefaultableBoolean value = this.DisplayLocation;

				// Only an explicit False hides the location; Default shows it.
				return value != DefaultableBoolean.False;
			}
		}

		#endregion // DisplayLocation

		#region TimeVisibility

		/// <summary>
		/// Specifies whether and how the appointment's time is displayed in the <see cref="AppointmentUIElement"/>.
		/// </summary>
		[LocalizedDescription("LD_AppointmentDisplaySettings_TimeVisibility")]
		[LocalizedCategory("LC_Appearance")]
		public TimelineViewAppointmentTimeVisibility TimeVisibility
		{
			get
			{
				return this.timeVisibility;
			}
			set
			{
				if (value != this.timeVisibility)
				{
					this.timeVisibility = value;

					this.NotifyPropChange(TimelineViewPropertyIds.TimeVisibility);
				}
			}
		}

		/// <summary>
		/// Used by designers when determining if the <see cref="TimeVisibility" /> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeTimeVisibility()
		{
			// None is the default here, so any other time visibility is written.
			return this.timeVisibility != DefaultTimeVisibility;
		}

		/// <summary>
		/// Resets the <see cref="TimeVisibility"/> property to its default value.
		/// </summary>
		public void ResetTimeVisibility()
		{
			this.TimeVisibility = DefaultTimeVisibility;
		}

		#endregion // TimeVisibility

		#endregion // Public Properties

		#endregion // Properties

		#region Methods

		#region Public Methods

		#region ShouldSerialize

		/// <summary>
		/// Used by designers when determining if any property should be serialized.
		/// </summary>
		protected internal bool ShouldSerialize()
		{
			// This returns true as soon as any one property differs from its default. The || chain
			// stops at the first true result, and each test only reads fields, so the order has no
			// side effects. The tag that GetObjectData may write is not part of this check.
			return  this.ShouldSerializeBarColorIndicatorVisibility() ||
					this.ShouldSerializeDateTimeContinuationIndicatorVisibility() ||
					this.ShouldSerializeRecurrenceIndicatorVisibility() ||
					this.ShouldSerializeReminderIndicatorVisibility() ||
					this.ShouldSerializeDisplayAppearanceImage() ||
					this.ShouldSerializeDisplayLocation() ||
					this.ShouldSerializeDisplaySubject() ||
					this.ShouldSerializeTimeVisibility() || 
					this.ShouldSerializeBarColorIndicatorHeight();
		}

		#endregion //ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		public void Reset()
		{
			// Each reset uses the property setter, so every property that was not already at its
			// default raises its own change notification, up to nine in a row.
			this.ResetBarColorIndicatorVisibility();
			this.ResetDateTimeContinuationIndicatorVisibility();
			this.ResetRecurrenceIndicatorVisibility();
			this.ResetReminderIndicatorVisibility();
			this.ResetDisplayAppearanceImage();
			this.ResetDisplayLocation();
			this.ResetDisplaySubject();
			this.ResetTimeVisibility();
			this.ResetBarColorIndicatorHeight();
		}

		#endregion //Reset

		#endregion // Public Methods

		#region Infragistics Internal Methods

		#region InitializeFrom

		/// <summary>
		/// Copies all nine values from source. The height, the four indicator visibilities and the
		/// time visibility are written straight to fields and raise no notification. The three
		/// Display values go through their setters and notify when they change. The tag is not
		/// copied. A null source throws a NullReferenceException on the first read.
		/// </summary>
		internal void InitializeFrom(AppointmentDisplaySettings source)
		{
			// The raw height is copied, so an unset 0 stays 0 here rather than becoming the
			// resolved 2.
			this.barColorIndicatorHeight = source.BarColorIndicatorHeight;
			this.barColorIndicatorVisibility = source.BarColorIndicatorVisibility;
			this.dateTimeContinuationIndicatorVisibility = source.DateTimeContinuationIndicatorVisibility;
			this.DisplayAppearanceImage = source.DisplayAppearanceImage;
			this.DisplayLocation = source.displayLocation;
			this.DisplaySubject = source.displaySubject;
			this.recurrenceIndicatorVisibility = source.RecurrenceIndicatorVisibility;
			this.reminderIndicatorVisibility = source.ReminderIndicatorVisibility;
			this.timeVisibility = source.TimeVisibility;
		}

		#endregion //InitializeFrom

		#endregion // Infragistics Internal Methods
		
		#region ISerializable implementation

		/// <summary>
		/// Constructor used during deserialization.
		/// </summary>
		protected AppointmentDisplaySettings(SerializationInfo info, StreamingContext context)
		{
			// The loop walks every stored entry instead of looking names up. Entries with unknown
			// names are skipped, and any property without an entry keeps its field initializer,
			// which is its default.
			SerializationInfoEnumerator e = info.GetEnumerator();

			while (e.MoveNext())
			{
				SerializationEntry entry = e.Current;
				switch (entry.Name)
				{
					// Each case name must match the string GetObjectData writes. Each read passes
					// the expected type and the current field value, which is still the default at
					// this point, to Utils.DeserializeProperty.
					case "BarColorIndicatorHeight":
						this.barColorIndicatorHeight = (int)Utils.DeserializeProperty(entry, typeof(int), barColorIndicatorHeight);
						break;
					case "BarColorIndicatorVisibility":
						this.barColorIndicatorVisibility = (TimelineViewBarColorIndicatorVisibility)Utils.DeserializeProperty(entry, typeof(TimelineViewBarColorIndicatorVisibility), barColorIndicatorVisibility);
						break;
					case "ReminderIndicatorVisibility":
						this.reminderIndicatorVisibility = (TimelineViewReminderIndicatorVisibility)Utils.DeserializeProperty(entry, typeof(TimelineViewReminderIndicatorVisibility), reminderIndicatorVisibility);
						break;
					case "RecurrenceIndicatorVisibility":
						this.recurrenceIndicatorVisibility = (TimelineViewRecurrenceIndicatorVisibility)Utils.DeserializeProperty(entry, typeof(TimelineViewRecurrenceIndicatorVisibility), recurrenceIndicatorVisibility);
						break;
					case "DateTimeContinuationIndicatorVisibility":
						this.dateTimeContinuationIndicatorVisibility = (TimelineViewDateTimeContinuationIndicatorVisibility)Utils.DeserializeProperty(entry, typeof(TimelineViewDateTimeContinuationIndicatorVisibility), dateTimeContinuationIndicatorVisibility);
						break;
					case "DisplayAppearanceImage":
						this.displayAppearanceImage = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), displayAppearanceImage);
						break;
					case "DisplaySubject":
						this.displaySubject = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), displaySubject);
						break;
					case "DisplayLocation":
						this.displayLocation = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), displayLocation);
						break;
					case "TimeVisibility":
						this.timeVisibility = (TimelineViewAppointmentTimeVisibility)Utils.DeserializeProperty(entry, typeof(TimelineViewAppointmentTimeVisibility), timeVisibility);
						break;
					// The tag belongs to the base class, which reads it back from this entry.
					case "Tag":
						base.DeserializeTag(entry);
						break;
				}
			}


		}

		/// <summary>
		/// This explicit interface method forwards to the internal virtual overload, so derived
		/// settings classes can add their own entries while serialization still calls through
		/// ISerializable.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		/// <summary>
		/// ISerializable implementation.  Retrieves serializable information about this instance.
		/// </summary>
		internal virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each property is written only when its ShouldSerialize method reports a non-default
			// value, so a default instance produces at most a tag entry. The deserialization
			// constructor supplies defaults for anything that is absent.
			if (this.ShouldSerializeBarColorIndicatorHeight())
				Utils.SerializeProperty(info, "BarColorIndicatorHeight", this.barColorIndicatorHeight);

			if (this.ShouldSerializeBarColorIndicatorVisibility())
				Utils.SerializeProperty(info, "BarColorIndicatorVisibility", this.barColorIndicatorVisibility);

			if (this.ShouldSerializeReminderIndicatorVisibility())
				Utils.SerializeProperty(info, "ReminderIndicatorVisibility", this.reminderIndicatorVisibility);

			if (this.ShouldSerializeRecurrenceIndicatorVisibility())
				Utils.SerializeProperty(info, "RecurrenceIndicatorVisibility", this.recurrenceIndicatorVisibility);

			if (this.ShouldSerializeDateTimeContinuationIndicatorVisibility())
				Utils.SerializeProperty(info, "DateTimeContinuationIndicatorVisibility", this.dateTimeContinuationIndicatorVisibility);

			if (this.ShouldSerializeDisplayAppearanceImage())
				Utils.SerializeProperty(info, "DisplayAppearanceImage", this.displayAppearanceImage);

			if (this.ShouldSerializeDisplayLocation())
				Utils.SerializeProperty(info, "DisplayLocation", this.displayLocation);

			if (this.ShouldSerializeDisplaySubject())
				Utils.SerializeProperty(info, "DisplaySubject", this.displaySubject);

			if (this.ShouldSerializeTimeVisibility())
				Utils.SerializeProperty(info, "TimeVisibility", this.timeVisibility);

			// ShouldSerializeTag and SerializeTag come from the base class and pair with the "Tag"
			// case in the deserialization constructor.
			if (this.ShouldSerializeTag())
				base.SerializeTag(info, "Tag");
		}

		#endregion // ISerializable implementation

		#endregion
	}

	#endregion // AppointeDisplaySettings

	#region AppointmentResizingManager

	/// <summary>
	/// Tracks a single appointment-edge resize for one control. The state set by StartResize lasts
	/// until EndResize clears it, and IsResizing is true exactly while an appointment is held.
	/// </summary>
	internal class AppointmentResizingManager
	{
		#region Member Variables

		private UltraTimelineView control = null;

		/// <summary>
		/// Non-null exactly while a resize is active; IsResizing and Appointment both read it.
		/// </summary>
		private Appointment appointmentBeingResized = null;
		/// <summary>
		/// initialDateTime is the date passed to StartResize, and a cancel writes it back onto the
		/// adjusted edge. lastDateTime is the latest date seen by AppointmentResizingHelper and
		/// lets it skip Continuing steps that change nothing.
		/// </summary>
		private DateTime initialDateTime = DateTime.MinValue;
		private DateTime lastDateTime = DateTime.MinValue;
		/// <summary>
		/// Set by the first Continuing step. An Ending step that arrives without it fires no event.
		/// </summary>
		private bool wasMoved = false;

		/// <summary>
		/// Selects which edge moves; EndResize sets it back to AdjustStartDateTime.
		/// </summary>
		private AppointmentResizeType resizeType = AppointmentResizeType.AdjustStartDateTime;
		/// <summary>
		/// Remembered so that a cancel can restore the all-day flag, which a Continuing step
		/// clears.
		/// </summary>
		private bool initialAllDayEvent = false;

		/// <summary>
		/// Created on first use by StartDragScrollTimer and disposed and nulled by
		/// StopDragScrollTimer, so it is null whenever no drag scroll is running.
		/// </summary>
		private Timer dragScrollTimer = null;
		/// <summary>
		/// This is a struct held in a field, so the member assignments below change this instance
		/// in place.
		/// </summary>
		private _DragScrollInfo dragScrollInfo;

		/// <summary>
		/// True when the appointment is an occurrence of a recurring series that is not yet a
		/// variance. It is recomputed on every StartResize.
		/// </summary>
		private bool wasUnmodifiedOccurrence = false;

		#endregion Member Variables

		#region Constructor

		internal AppointmentResizingManager(UltraTimelineView control)
		{
			this.control = control;
		}
					  
		#endregion Constructor

		#region Properties

		public bool IsResizing
		{
			get
			{
				return this.appointmentBeingResized != null;
			}
		}

		public Appointment Appointment
		{
			get
			{
				return this.appointmentBeingResized;
			}
		}

		#endregion Properties

		#region Methods

		public bool StartResize(AppointmentUIElement element, DateTime initialDateTime, AppointmentResizeType resizeType)
		{
			// Refuses when there is no appointment or it is locked. Nothing is recorded in that
			// case, so IsResizing stays as it was.
			Appointment appointment = element != null ? element.Appointment : null;
			if (appointment == null || appointment.LockedResolved)
				return false;

			// The starting date must fall in an enabled range of the control; otherwise the resize
			// is refused before any state changes.
			if (!ElementUtilities.EnabledStateFromDateRange(this.control, initialDateTime, initialDateTime, true))
				return false;

			this.appointmentBeingResized = appointment;
			this.initialDateTime = initialDateTime;
			// lastDateTime starts equal to the initial date, so a first Continuing step at that
			// same date is ignored.
			this.lastDateTime = this.initialDateTime;

			this.initialAllDayEvent = appointment.AllDayEvent;

			this.wasMoved = false;
			this.resizeType = resizeType;

			// Clears drag-scroll flags left from a previous resize, so a timer tick cannot scroll
			// before DoDragScrollIfNeeded has run for this one.
			this.dragScrollInfo.IsInLeft = false;
			this.dragScrollInfo.IsInRight = false;

			// Captured before any edit is made, because the comment in EndResize relies on this
			// original state to undo the variance that resizing such an occurrence creates.
			this.wasUnmodifiedOccurrence = 
				this.appointmentBeingResized.RecurringAppointmentRoot != null &&			// this must be part of a recurring series and
				!this.appointmentBeingResized.IsVariance;									// not be a variance

			return true;
		}

		public void EndResize(bool cancel)
		{
			// The timer stops first, so no scroll can happen while the appointment is being
			// restored.
			this.StopDragScrollTimer();

			this.dragScrollInfo.IsInLeft = false;
			this.dragScrollInfo.IsInRight = false;

			// The state is copied into locals and the fields are cleared before any appointment
			// property changes. IsResizing is therefore already false below, and a nested
			// EndResize returns early.
			Appointment appointment = this.appointmentBeingResized;

			DateTime initialDateTime = this.initialDateTime;
			bool initialAllDayEvent = this.initialAllDayEvent;

			AppointmentResizeType resizeType = this.resizeType;

			this.appointmentBeingResized = null;
			this.initialDateTime = DateTime.MinValue;
			this.lastDateTime = DateTime.MinValue;
			this.initialAllDayEvent = false;

			this.wasMoved = false;
			this.resizeType = AppointmentResizeType.AdjustStartDateTime;

			// With no appointment, or a disposed one, there is nothing to restore.
			if (appointment == null || appointment.Disposed)
				return;

			if (cancel)
			{
				// Writes the date given to StartResize back onto the edge that was being moved.
				// For AdjustEndDateTime with an initial date of 10:30, EndDateTime returns to
				// 10:30. Other resize types restore no date.
				switch (resizeType)
				{
					case AppointmentResizeType.AdjustStartDateTime:
						appointment.StartDateTime = initialDateTime;
						break;

					case AppointmentResizeType.AdjustEndDateTime:
						appointment.EndDateTime = initialDateTime;
						break;
				}

				// Restores the all-day flag, which a Continuing step may have turned off.
				appointment.AllDayEvent = initialAllDayEvent;

				// If this is an unmodified occurrence, then we need to undo the changes the we just made so the appointment's IsVariance property
				// returns to false
				if (this.wasUnmodifiedOccurrence)
					appointment.UndoVariance();
			}

			// Releases mouse capture from the control's main element, so later mouse input is no
			// longer routed to the resize.
			ControlUIElementBase mainUI = this.control.UIElement as ControlUIElementBase;
			mainUI.TerminateCapture();
		}

		/// <summary>
		/// Handles one step of a resize. It returns true when the step was handled or deliberately
		/// ignored. It returns false when there is no appointment, when the appointment differs
		/// from the one given to StartResize, or when a handler cancels AppointmentResizing.
		/// </summary>
		public bool AppointmentResizingHelper(
			AppointmentUIElement element,
			TimelineViewAdjustableElementResizingPhase phase,
			UIAction action,
			DateTime newDateTime)
		{
			Appointment appointment = element != null ? element.Appointment : null;
			if (appointment == null)
				return false;

			// A date outside the enabled range is ignored without firing any event; the return
			// value then only reports whether a resize is active.
			if (!ElementUtilities.EnabledStateFromDateRange(this.control, newDateTime, newDateTime, true))
				return this.appointmentBeingResized != null;
			
			if (appointment != this.appointmentBeingResized)
			{
				Debug.Fail("Wrong appointment being resized.");
				return false;
			}

			// The previous date is read before being overwritten. The overwrite happens in every
			// phase, including steps that return early below.
			DateTime lastDateTime = this.lastDateTime;
			this.lastDateTime = newDateTime;

			AppointmentResizePhase resizePhase = AppointmentResizePhase.Beginning;

			// Maps the element phase to the event phase. Example: start at 9:00, then Continuing
			// at 9:30, 9:30 and 10:00. The repeated 9:30 returns early, so AppointmentResizing
			// fires for Beginning, 9:30 and 10:00 only. An Ending at 9:00 fires nothing because it
			// equals the initial date.
			switch (phase)
			{
				case TimelineViewAdjustableElementResizingPhase.Beginning:
					break;

				case TimelineViewAdjustableElementResizingPhase.Continuing:
					this.wasMoved = true;
					resizePhase = AppointmentResizePhase.Moving;

					if (newDateTime == lastDateTime)
						return true;

					break;

				case TimelineViewAdjustableElementResizingPhase.Ending:
					// Without any Continuing step the appointment never changed, so there is
					// nothing to report.
					if (!wasMoved)
						return true;

					if (newDateTime == this.initialDateTime)
						return true;

					resizePhase = AppointmentResizePhase.Ending;
					break;

				// Canceling reverts through EndResize without raising AppointmentResizing.
				case TimelineViewAdjustableElementResizingPhase.Canceling:
					this.EndResize(true);
					return true;
			}

			// The event carries both the initial and the new date. SelectOnlyThisAppointment is
			// preset, and a handler may change it before the Beginning branch below reads it.
			AppointmentResizingEventArgs e = new AppointmentResizingEventArgs(resizePhase, appointment, this.resizeType, this.initialDateTime, newDateTime);
			e.SelectionAction = AppointmentResizeSelectionAction.SelectOnlyThisAppointment;

			this.control.FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, e);

			// A cancel in any phase restores the original dates and all-day flag and ends the
			// resize; false tells the caller the step was refused.
			if (e.Cancel)
			{
				this.EndResize(true);
				return false;
			}

			switch (phase)
			{
				case TimelineViewAdjustableElementResizingPhase.Beginning:

                    SelectionManager mgr = this.control.SelectionManager;

					// Only the Beginning step applies the selection choice. Any SelectionAction
					// other than these two cases leaves the selection as it is.
					switch (e.SelectionAction)
					{
						case AppointmentResizeSelectionAction.ClearExistingSelection:
							mgr.ClearAllSelectedActivities();
							break;

						case AppointmentResizeSelectionAction.SelectOnlyThisAppointment:
							mgr.Select(appointment, true, UIAction.Code);
							break;
					}
					break;

				case TimelineViewAdjustableElementResizingPhase.Continuing:

					// An all-day appointment first becomes a timed one, running from the earliest
					// time of its start day to the latest time of its end day. This must happen
					// before the edge is assigned below, or SetDateProperties would overwrite the
					// new value.
					if (appointment.AllDayEvent)
					{
						appointment.AllDayEvent = false;

						DateTime start = UltraCalendarInfo.ForceEarliestTimeOfDay(appointment.StartDateTime);
						DateTime end = UltraCalendarInfo.ForceLatestTimeOfDay(appointment.EndDateTime);

						appointment.SetDateProperties(start, end, true);
					}

					switch (this.resizeType)
					{
						case AppointmentResizeType.AdjustStartDateTime:
							// Only the chosen edge moves; the other keeps its current value.
							appointment.StartDateTime = newDateTime;
							break;

						case AppointmentResizeType.AdjustEndDateTime:
							appointment.EndDateTime = newDateTime;
							break;
					}

					break;

				case TimelineViewAdjustableElementResizingPhase.Ending:

					// Read before EndResize, because EndResize resets resizeType to
					// AdjustStartDateTime.
					AppointmentResizeType appointmentResizeType = this.resizeType;
                    
					// Ends without cancel, so the new dates stay and capture is released before
					// AppointmentResized fires.
					this.EndResize(false);
      
					AppointmentResizedEventArgs e2 = new AppointmentResizedEventArgs(appointment, appointmentResizeType);
					this.control.FireEvent(ControlWithActivityBaseEventIds.AppointmentResized, e2);

					// A handler can ask for editing. Edit mode is entered on the element's
					// descendant of the editor's embeddable element type, and nothing happens if
					// there is no such descendant.
					if (e2.EnterEditMode)
					{
						EmbeddableEditorManager editorManager = this.control.EmbeddableEditorManager;
						EmbeddableEditorBase editor = this.control.AppointmentEditorResolved;

						EmbeddableUIElementBase embeddableElement =
							element.GetDescendant(editor.GetEmbeddableElementType()) as EmbeddableUIElementBase;

						if (embeddableElement != null)
							editorManager.EnterEditMode(appointment, embeddableElement, true, UIAction.MouseDown, false, false);
					}

					break;
			}

			return true;
		}

		#region Scrolling

		#region DragScrollInfo Infrastructure

		/// <summary>
		/// Records whether the pointer is in the left or the right drag-scroll zone;
		/// DoDragScrollIfNeeded sets at most one of the two.
		/// </summary>
		internal struct _DragScrollInfo
		{
			public bool IsInLeft;
			public bool IsInRight;

			public _DragScrollInfo(bool isInLeft, bool isInRight)
			{
				this.IsInLeft = isInLeft;
				this.IsInRight = isInRight;
			}

			public bool IsInDragScrollArea
			{
				get
				{
					return this.IsInLeft || this.IsInRight;
				}
			}
		}

		#endregion DragScrollInfo Infrastructure

		public bool DoDragScrollIfNeeded()
		{
			// Uses the current mouse position, converted to the control's client coordinates.
			return this.DoDragScrollIfNeeded(null);
		}

		private bool DoDragScrollIfNeeded(Point? clientPos)
		{
			SelectionManager manager = this.control.SelectionManager;
			Point clientPoint = clientPos.HasValue ? clientPos.Value : this.control.PointToClient(Control.MousePosition);
			Rectangle leftScrollRect = Rectangle.Empty;
			Rectangle rightScrollRect = Rectangle.Empty;

			int timerInterval = 0;
			// The selection manager supplies both scroll zones and the timer interval;
			// timerInterval starts at 0 and receives its value by ref.
			manager.GetDragScrollBounds(Orientation.Horizontal, clientPoint, out leftScrollRect, out rightScrollRect, ref timerInterval);

			// Left is tested against the right edge of the left zone, and right against the left
			// edge of the right zone. With a left zone ending at 20 and a right zone starting at
			// 480, X = 10 scrolls left, X = 500 scrolls right, and X = 200 stops the timer.
			bool isInLeft = clientPoint.X < leftScrollRect.Right;
			bool isInRight = clientPoint.X > rightScrollRect.Left;

			this.dragScrollInfo.IsInLeft = isInLeft;
			// Left wins when both tests pass, so this method never leaves both flags set.
			this.dragScrollInfo.IsInRight = isInLeft ? false : isInRight;

			bool retValue = this.dragScrollInfo.IsInDragScrollArea;

			// Calling this on each mouse move keeps the timer running only while the pointer stays
			// inside a zone.
			if (retValue)
				this.StartDragScrollTimer(timerInterval);
			else
				this.StopDragScrollTimer();

			return retValue;
		}

		private void StartDragScrollTimer(int interval)
		{
			// The timer is created on first use and its Tick handler attached once. After
			// StopDragScrollTimer disposes it, the next call builds a fresh one.
			if (this.dragScrollTimer == null)
			{
				this.dragScrollTimer = new Timer();

				this.dragScrollTimer.Tick += new EventHandler(this.dragScrollTimer_Tick);
			}

			// The interval is updated on every call, but Start runs only when the timer is
			// stopped, so repeated calls do not restart a running timer.
			this.dragScrollTimer.Interval = interval;

			if (false == this.dragScrollTimer.Enabled)
				this.dragScrollTimer.Start();
		}

		private void dragScrollTimer_Tick(object sender, System.EventArgs e)
		{
			// Releasing every mouse button stops scrolling even if EndResize has not been called
			// yet.
			if (UltraScheduleControlBase.MouseButtons == MouseButtons.None)
			{
				this.StopDragScrollTimer();
				return;
			}

			// One step per tick: -1 scrolls left, 1 scrolls right, and with neither flag set
			// nothing scrolls.
			int delta = this.dragScrollInfo.IsInLeft ? -1 : this.dragScrollInfo.IsInRight ? 1 : 0;

			if (delta != 0)
				this.control.ScrollManager.ProcessDragScroll(Orientation.Horizontal, delta);
		}

		private void StopDragScrollTimer()
		{
			if (this.dragScrollTimer != null)
			{
				// The timer is stopped, its handler detached and the timer disposed; the field is
				// then nulled, so StartDragScrollTimer builds a new timer next time.
				this.dragScrollTimer.Stop();
				this.dragScrollTimer.Tick -= new EventHandler(this.dragScrollTimer_Tick);
				this.dragScrollTimer.Dispose();
				this.dragScrollTimer = null;
			}
		}

		#endregion Scrolling

		#region Dispose

		public void Dispose()
		{
			// An active resize is cancelled through EndResize, so its dates and all-day flag are
			// restored and the timer stops.
			if (this.IsResizing)
				this.EndResize(true);
		}

		#endregion Dispose

		#endregion Methods
	}

	#endregion AppointmentResizingManager
}
