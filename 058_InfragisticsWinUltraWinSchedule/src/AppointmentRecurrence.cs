/*
 * Holds the recurrence pattern of a repeating appointment and builds its occurrences, its
 * variances, its description text, its conflict warnings and its binary form. Pattern and range
 * values are stored in DateRecurrence, and GenerateOccurrences there does the date work; this
 * class adds the time of day, the duration, the range limit and a link to one root appointment.
 * Each validated public setter calls VerifyPropertySetting, stores the field, then
 * NotifyPropChange. Some internal paths assign the fields directly and skip both. Occurrences are
 * clones of the root appointment, placed on each generated date, unless the VariancesCollection
 * holds a replacement for that date. Serialization writes only non-default values and can store
 * the start time as universal time; ConvertDeserializedDates must run after loading to turn it
 * back to local time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Runtime.Serialization;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule.Serialization;
#pragma warning disable 0436
using System.ComponentModel;
#pragma warning restore 0436

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Class that specifies the recurrence pattern for a repeating Appointment.
	/// </summary>
	/// <remarks>
	/// <seealso cref="Appointment.Recurrence"/>
    /// <seealso cref="VariancesCollection"/>
    /// <seealso cref="IsRecurring"/>
	/// </remarks>
	[System.Serializable()]
	public class AppointmentRecurrence : Infragistics.Win.UltraWinSchedule.DateRecurrence, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// These defaults also act as "not set" markers. The ShouldSerialize methods compare
		/// against them, and InitializePropertyValuesFromRootAppointment copies a value from the
		/// root appointment only while the property still equals its default, unless it is told to
		/// overwrite.
		/// </summary>
		internal static readonly System.Guid defaultId = System.Guid.Empty;
		internal static readonly System.TimeSpan defaultOccurrenceDuration = TimeSpan.Zero;
		internal static readonly DateTime defaultOccurrenceStartTime = DateTime.MinValue;
		internal static readonly Infragistics.Win.UltraWinSchedule.RecurrenceRangeLimit defaultRangeLimit = RecurrenceRangeLimit.NoLimit;
		/// <summary>
		/// Used by Reset and ShouldSerializeRangeMaxOccurrences. Any value assigned through the
		/// RangeMaxOccurrences setter must lie between 1 and maxMaxOccurrences, or
		/// VerifyPropertySetting throws.
		/// </summary>
		internal static readonly int defaultRangeMaxOccurrences = 10;

		/// <summary>
		/// Guid.Empty means no identifier has been assigned yet. The Id getter replaces it with a
		/// new Guid the first time it is read, so reading Id always yields a non-empty value.
		/// </summary>
		private System.Guid				id = defaultId;
		private System.TimeSpan			occurrenceDuration = defaultOccurrenceDuration;
		private System.DateTime			occurrenceStartTime = defaultOccurrenceStartTime;
		private RecurrenceRangeLimit	rangeLimit = defaultRangeLimit;
		private int						rangeMaxOccurrences = defaultRangeMaxOccurrences;
		/// <summary>
		/// Set only once, by InitializeFromAppointment. InitializeFromHelper can also copy it from
		/// a source, and InitAppointment sets it after deserialization. While it is null, the
		/// methods that use the root return early or treat any date as valid.
		/// </summary>
		private Appointment rootAppointment = null;
		/// <summary>
		/// Created on demand by the Variances getter, or restored by the deserialization
		/// constructor and then re-linked to this recurrence with InitRecurrence.
		/// </summary>
		private VariancesCollection variances = null;
		/// <summary>
		/// A counter that only ever increases. BumpVariancesVersion raises it, and
		/// GetAppointmentForOccurrence stamps it on every generated occurrence, so occurrences
		/// built before a bump carry a lower number than the current value.
		/// </summary>
		private int variancesVersion = 0;
		/// <summary>
		/// Set from the "DatesAsUniversalTime" entry while deserializing. ConvertDeserializedDates
		/// reads it once, converts the start time back to local time, and then clears it.
		/// </summary>
		private bool deserializeDatesAsUniversalTime = false;
		/// <summary>
		/// A reentrancy guard for VerifyPropertySetting. While it is true, nested calls return at
		/// once without checking anything.
		/// </summary>
		private bool isInVerifyPropertySetting = false;

		#region Contructor
		/// <summary>
		/// Creates a new instance of an AppointmentRecurrence.
		/// </summary>
		public AppointmentRecurrence()
			: base( DateTime.MinValue, false )
		{
		}
		#endregion

		#region Public Properties

		#region Id

		/// <summary>
		/// Returns the unique identifier of the AppointmentRecurrence object.
		/// </summary>
		/// <value>The <see cref="System.Guid"/> to uniquely identify this object.</value>
		/// <remarks>
		/// <para class="body">
		/// If a unique identifier has not been assigned yet, one will be generated first by calling the <see cref="System.Guid.NewGuid"/> method.
		/// </para>
        /// <para class="note"><b>Note: </b>The identifier is stored as a guid and can not be set.</para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_Id")]
		public System.Guid Id
		{
			get
			{
				// Assigns the identifier lazily. Serialization, Clone and GetConflictStatus all
				// read Id, so any of them fixes the Guid for good.
				if (this.id == Guid.Empty)
					this.id = Guid.NewGuid();

				return this.id;
			}
		}
		#endregion //Id

		#region OccurrenceDuration

		/// <summary>
		/// Lets the DateRecurrence engine read the duration through a virtual member; it returns
		/// the public property unchanged.
		/// </summary>
		internal override TimeSpan _OccurrenceDuration
		{
			get { return this.OccurrenceDuration; }
		}

		/// <summary>
		/// Returns or sets the duration of each occurrence of the Appointment.
		/// </summary>
		/// <value>The <see cref="System.TimeSpan"/> that represents the number of days, hours and minutes that each occurrence lasts for.</value>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if <see cref="OccurrenceDuration"/> is set to a value larger than the <see cref="PatternFrequency"/> and <see cref="PatternInterval"/>
		/// would allow.
		/// </exception>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_OccurrenceDuration")]
		public System.TimeSpan OccurrenceDuration
		{
			get
			{
				return this.occurrenceDuration;
			}
			set
			{
				if (value != this.occurrenceDuration)
				{
					// Validation runs before the field changes, so an out-of-range duration throws
					// ArgumentOutOfRangeException and leaves the old value and the root
					// appointment untouched.
					this.VerifyPropertySetting(PropertyIds.OccurrenceDuration, value);

					this.occurrenceDuration = value;

					// We should also set the end date for the root appointment - if we don't, the appointment layout will be way off given a certain 
					// combination of settings.
					if (this.RootAppointment != null)
					{
						// Keeps the root's length equal to the new duration while its start stays
						// put. For example, a root starting at 09:00 with a new duration of 1:30
						// gets an end time of 10:30.
						DateTime rootEndTime = this.RootAppointment.StartDateTime.Add(this.occurrenceDuration);
						this.RootAppointment.SetDateProperties(this.RootAppointment.StartDateTime, rootEndTime, false);
					}

					// Listeners are told only after both the field and the root appointment
					// reflect the new duration.
					this.NotifyPropChange(PropertyIds.OccurrenceDuration);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="OccurrenceDuration"/> property is set to a non-default value.
		/// </summary>
		/// <returns>True if the property needs to be serialized.</returns>
		protected bool ShouldSerializeOccurrenceDuration()
		{
			// TimeSpan.Zero counts as "not set", so a recurrence with zero-length occurrences
			// writes no duration entry when serialized.
			return this.occurrenceDuration != AppointmentRecurrence.defaultOccurrenceDuration;
		}

		/// <summary>
		/// Resets the <see cref="OccurrenceDuration"/> property back to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOccurrenceDuration()
		{
			// Goes through the setter, so the reset is still validated, resizes the root
			// appointment and raises the change notification.
			this.OccurrenceDuration = AppointmentRecurrence.defaultOccurrenceDuration;
		}
		#endregion //OccurrenceDuration

		#region OccurrenceStartTime

		internal override DateTime _OccurrenceStartTime
		{
			get { return this.OccurrenceStartTime; }
		}

		/// <summary>
		/// Returns or sets the time of day that each occurrence begins.
		/// </summary>
		/// <value>A <see cref="System.DateTime"/> that contains the time of day that each occurrence begins.</value>
		/// <remarks>
		/// <seealso cref="Appointment.StartDateTime"/>
		/// <seealso cref="RangeStartDate"/>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_OccurrenceStartTime")]
		public System.DateTime OccurrenceStartTime
		{
			get
			{
				return this.occurrenceStartTime;
			}
			set
			{
				if (value != this.occurrenceStartTime)
				{
					// The OccurrenceStartTime case in VerifyPropertySetting accepts every value,
					// so this call cannot reject a time. Only the hour and minute of the stored
					// value are later used to place occurrences; seconds and the date part are
					// ignored.
					this.VerifyPropertySetting(PropertyIds.OccurrenceStartTime, value);

					this.occurrenceStartTime = value;
					this.NotifyPropChange(PropertyIds.OccurrenceStartTime);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="OccurrenceStartTime"/> property is set to a non-default value.
		/// </summary>
		/// <returns>True if the property needs to be serialized.</returns>
		protected bool ShouldSerializeOccurrenceStartTime()
		{
			// DateTime.MinValue marks an unset start time.
			// InitializePropertyValuesFromRootAppointment fills it in only while it equals this
			// value.
			return this.occurrenceStartTime != AppointmentRecurrence.defaultOccurrenceStartTime;
		}

		/// <summary>
		/// Resets the <see cref="OccurrenceStartTime"/> property back to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOccurrenceStartTime()
		{
			this.OccurrenceStartTime = AppointmentRecurrence.defaultOccurrenceStartTime;
		}
		#endregion //OccurrenceStartTime

		#region PatternDayOfMonth

		/// <summary>
		/// Returns or sets a value that specifies on what day of the month each occurrence will occur for a <see cref="DateRecurrence"/> which 
		/// is generating occurrences Monthly or Yearly using the <see cref="RecurrencePatternType.Explicit"/> <see cref="PatternType"/>.
		/// </summary>
		/// <value>An <see cref="Int32"/> that represents the day on which each occurrence will occur.</value>
		/// <remarks>
		/// <seealso cref="PatternType"/>
		/// <seealso cref="PatternFrequency"/>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_PatternDayOfMonth")]
		public override int PatternDayOfMonth
		{
			get
			{
				return base.PatternDayOfMonth;
			}
			set
			{
				// Forwards unchanged to DateRecurrence; the override adds only the attributes
				// above. The same applies to the other pattern properties below.
				base.PatternDayOfMonth = value;
			}
		}
		#endregion // PatternDayOfMonth

		#region PatternDaysOfWeek

		/// <summary>
		/// Returns or sets a value that specifies on what days of the week each occurrence will occur for a 
		/// <see cref="DateRecurrence"/>  which is generating occurrences Weekly or Monthly|Calculated or Yearly|Calculated.
		/// </summary>
		/// <value>A <see cref="RecurrencePatternDaysOfWeek"/> enum value.</value>
		/// <remarks>
		/// <seealso cref="PatternFrequency"/>
		/// <seealso cref="PatternType"/>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_PatternDaysOfWeek")]
		public override RecurrencePatternDaysOfWeek PatternDaysOfWeek
		{
			get
			{
				return base.PatternDaysOfWeek;
			}
			set
			{
				base.PatternDaysOfWeek = value;
			}
		}
		#endregion // PatternDaysOfWeek

		#region PatternFrequency

		/// <summary>
		/// Returns or sets a value that specifies how often to repeat an occurrence of the appointment.  
		/// </summary>
		/// <value>A <see cref="RecurrencePatternFrequency"/> enum value.</value>
		/// <remarks>
		/// <seealso cref="PatternOccurrenceOfDayInMonth"/>
		/// <seealso cref="PatternType"/>
		/// <seealso cref="OccurrenceDuration"/>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_PatternFrequency")]
		public override RecurrencePatternFrequency PatternFrequency
		{
			get
			{
				return base.PatternFrequency;
			}
			set
			{
				base.PatternFrequency = value;
			}
		}
		#endregion // PatternFrequency

		#region PatternInterval

		/// <summary>
		/// Returns or sets a value specifying the interval of <see cref="PatternFrequency"/> units between each occurrence of the appointment.
		/// </summary>
		/// <value>An <see cref="Int32"/> specifying the interval of <see cref="PatternFrequency"/> units between each occurrence of the appointment.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_PatternInterval")]
		public override int PatternInterval
		{
			get
			{
				return base.PatternInterval;
			}
			set
			{
				base.PatternInterval = value;
			}
		}
		#endregion // PatternInterval

		#region PatternMonthOfYear

		/// <summary>
		/// Returns or sets the month of the year that occurrences will occur in for a <see cref="DateRecurrence"/> which 
		/// has a <see cref="PatternFrequency"/> of Yearly and a <see cref="PatternType"/> of Explicit.
		/// </summary>
		/// <value>An <see cref="Int32"/> representing the month of the year than occurrences will occur in.</value>
		/// <remarks>
		/// <seealso cref="PatternFrequency"/>
		/// <seealso cref="PatternType"/>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_PatternMonthOfYear")]
		public override int PatternMonthOfYear
		{
			get
			{
				return base.PatternMonthOfYear;
			}
			set
			{
				base.PatternMonthOfYear = value;
			}
		}
		#endregion // PatternMonthOfYear

		#region PatternOccurrenceOfDayInMonth

		/// <summary>
		/// Returns or sets a value that specifies which occurrence of a particular day occurrences will occur for a <see cref="DateRecurrence"/>  
		/// which is generating occurrences Monthly or Yearly using the <see cref="RecurrencePatternType.Calculated"/> <see cref="PatternType"/>.
		/// </summary>
		/// <value>A <see cref="RecurrencePatternOccurrenceOfDayInMonth"/> enum value.</value>
		/// <remarks>
		/// <para class="body">
		/// <b>Note:</b> This value has no effect unless the <see cref="PatternFrequency"/> is set to <see cref="RecurrencePatternFrequency.Monthly"/> or 
		/// <see cref="RecurrencePatternFrequency.Yearly"/> and the <see cref="PatternType"/> is <see cref="RecurrencePatternType.Calculated"/>.
		/// </para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_PatternOccurrenceOfDayInMonth")]
		public override RecurrencePatternOccurrenceOfDayInMonth PatternOccurrenceOfDayInMonth
		{
			get
			{
				return base.PatternOccurrenceOfDayInMonth;
			}
			set
			{
				base.PatternOccurrenceOfDayInMonth = value;
			}
		}
		#endregion // PatternOccurrenceOfDayInMonth

		#region PatternType

		/// <summary>
		/// Returns or sets a value that specifies how an occurrence of the appointment will be generated. 
		/// </summary>
		/// <value>The <see cref="RecurrencePatternType"/> enum value.</value>
		/// <remarks>
		/// <para class="body">
		/// If the PatternType is <see cref="RecurrencePatternType.Explicit"/> the occurrences will be calculated by specifying the units to be used. 
		/// If the PatternType is <see cref="RecurrencePatternType.Calculated"/> the date in which each occurrence will fall will be calculated which 
		/// allows you to designate that an appointment will occur on the third Tuesday of each month or the last day of February for example.
		/// </para>
		/// <para class="body">
		/// <b>Note:</b> This setting is only valid when the <see cref="PatternFrequency"/> is set to 
		/// <see cref="RecurrencePatternFrequency.Yearly"/> or <see cref="RecurrencePatternFrequency.Monthly"/>
		/// </para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_PatternType")]
		public override RecurrencePatternType PatternType
		{
			get
			{
				return base.PatternType;
			}
			set
			{
				base.PatternType = value;
			}
		}
		#endregion // PatternType

		#region RangeEndDate

		/// <summary>
		/// Returns or sets a date that occurrences of the appointment will occur until, not including this date.
		/// </summary>
		/// <value>The date until which occurrences of this recurring <see cref="Appointment"/> will occur, not including this date.</value>
		/// <remarks>
		/// <para class="body">
		/// This value is only used when the <see cref="RangeLimit"/> is set to <see cref="RecurrenceRangeLimit.LimitByDate"/>.
		/// </para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_RangeEndDate")]
		public override DateTime RangeEndDate
		{
			get
			{
				// Outside LimitByDate mode, the end date is recomputed by the occurrence engine
				// before it is returned, so the result follows the pattern and, for example, the
				// maximum occurrence count, not any stored value.
				if (this.RangeLimit != RecurrenceRangeLimit.LimitByDate)
					this.VerifyRangeEndDate();

				return base.RangeEndDate;
			}
			set
			{
				// Assignments are silently dropped unless RangeLimit is already LimitByDate.
				// Callers must therefore set RangeLimit before RangeEndDate, or the date is lost.
				if (this.RangeLimit != RecurrenceRangeLimit.LimitByDate)
					return;

				base.RangeEndDate = value;
			}
		}
		#endregion // RangeEndDate

		#region RangeEndDateResolved

		internal override DateTime RangeEndDateResolved
		{
			get
			{
				// NoLimit is turned into DateTime.MaxValue so range searches have an upper bound.
				// In every other mode this reads RangeEndDate, which may trigger the recomputation
				// above.
				return this.RangeLimit == RecurrenceRangeLimit.NoLimit
					? DateTime.MaxValue
					: this.RangeEndDate;
			}
		}
		#endregion //RangeEndDateResolved

		#region RangeLimit

		/// <summary>
		/// Lets the DateRecurrence engine read the range limit through a virtual member; it returns
		/// the public property unchanged.
		/// </summary>
		internal override RecurrenceRangeLimit _RangeLimit
		{
			get { return this.RangeLimit; }
		}

		/// <summary>
		/// Returns or sets a value that specifies the RangeLimit type for how long the appointment occurs.
		/// </summary>
		/// <value>A <see cref="RecurrenceRangeLimit"/> value.</value>
		/// <remarks>
		/// <seealso cref="RangeEndDate"/>
		/// <seealso cref="RangeMaxOccurrences"/>
		/// <seealso cref="RangeStartDate"/>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_RangeLimit")]
		public RecurrenceRangeLimit RangeLimit
		{
			get
			{
				return this.rangeLimit;
			}
			set
			{
				if (value != this.rangeLimit)
				{
					// VerifyPropertySetting rejects any integer that is not a defined
					// RecurrenceRangeLimit member, so a cast out-of-range value throws before it
					// is stored.
					this.VerifyPropertySetting(PropertyIds.RangeLimit, value);

					this.rangeLimit = value;
					this.NotifyPropChange(PropertyIds.RangeLimit);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="RangeLimit"/> property is set to a non-default value.
		/// </summary>
		/// <returns>True if the property needs to be serialized.</returns>
		protected bool ShouldSerializeRangeLimit()
		{
			// NoLimit is the default, so only LimitByDate or LimitByMaxOccurrences produce a
			// serialized entry.
			return this.rangeLimit != AppointmentRecurrence.defaultRangeLimit;
		}

		/// <summary>
		/// Resets the <see cref="RangeLimit"/> property back to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetRangeLimit()
		{
			this.RangeLimit = AppointmentRecurrence.defaultRangeLimit;
		}
		#endregion //RangeLimit

		#region RangeMaxOccurrences

		/// <summary>
		/// Lets the DateRecurrence engine read the occurrence count through a virtual member; it
		/// returns the public property unchanged.
		/// </summary>
		internal override int _RangeMaxOccurrences
		{
			get { return this.RangeMaxOccurrences; }
		}

		/// <summary>
		/// Returns or sets the number of occurrences for the appointment.
		/// </summary>
		/// <value>The number of occurrences for the appointment.</value>
		/// <remarks>
		/// <para class="body">
		/// This value is only used when the <see cref="RangeLimit"/> is set to <see cref="RecurrenceRangeLimit.LimitByMaxOccurrences"/>.
		/// </para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_RangeMaxOccurrences")]
		public int RangeMaxOccurrences
		{
			get
			{
				return this.rangeMaxOccurrences;
			}
			set
			{
				if (value != this.rangeMaxOccurrences)
				{
					// Values below 1 or above maxMaxOccurrences throw ArgumentOutOfRangeException,
					// so zero and negative counts never reach the field.
					this.VerifyPropertySetting(PropertyIds.RangeMaxOccurrences, value);

					this.rangeMaxOccurrences = value;
					this.NotifyPropChange(PropertyIds.RangeMaxOccurrences);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="RangeMaxOccurrences"/> property is set to a non-default value.
		/// </summary>
		/// <returns>True if the property needs to be serialized.</returns>
		protected bool ShouldSerializeRangeMaxOccurrences()
		{
			return this.rangeMaxOccurrences != AppointmentRecurrence.defaultRangeMaxOccurrences;
		}

		/// <summary>
		/// Resets the <see cref="RangeMaxOccurrences"/> property back to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetRangeMaxOccurrences()
		{
			this.RangeMaxOccurrences = AppointmentRecurrence.defaultRangeMaxOccurrences;
		}
		#endregion // RangeMaxOccurrences

		#region RangeStartDate

		/// <summary>
		/// Returns or sets the date that the range of occurrences begins.
		/// </summary>
		/// <value>The date of the first occurrence in the range of occurrences.</value>
		/// <remarks>
		/// <para class="body">
		/// If the specified date is later than <see cref="Appointment.StartDateTime"/> of the <see cref="Appointment"/> containing this instance of an 
		/// <see cref="AppointmentRecurrence"/>, then the Appointment's StartDateTime property will be set to a date/time having the 
		/// specified date.
		/// </para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_RangeStartDate")]
		public override DateTime RangeStartDate
		{
			get
			{
				// Forwards to DateRecurrence. Values passed through SetRangeStartDate in this
				// class are first cut to their date part.
				return base.RangeStartDate;
			}
			set
			{
				base.RangeStartDate = value;
			}
		}
		#endregion // RangeStartDate

		#region RootAppointment

		/// <summary>
		/// Returns the <see cref="Appointment"/> object that this <b>AppointmentRecurrence</b> object is associated with.
		/// </summary>
		/// <value>An <see cref="Appointment"/> object.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_AppointmentRecurrence_RootAppointment")]
		public Appointment RootAppointment
		{
			get
			{
				return this.rootAppointment;
			}
		}
		#region _RootAppointment

		/// <summary>
		/// Lets the DateRecurrence engine reach the root appointment through a virtual member; it
		/// returns the public property unchanged.
		/// </summary>
		internal override Appointment _RootAppointment
		{
			get { return this.RootAppointment; }
		}
		#endregion //_RootAppointment

		#endregion // RootAppointment

        #region Variances

        /// <summary>
        /// Returns the <see cref="VariancesCollection"/> that contains appointments that have a variance from the recurrence.
        /// </summary>
        /// <value>The <see cref="VariancesCollection"/> Collection that contains appointments that have a variance from the recurrence.</value>
        /// <remarks>
        /// <para class="body"><b>To create a variance:</b></para>
        /// <ol>
        /// <li>First create a single occurrence of the recurring appointment making sure you set the <see cref="Appointment.IsRecurring"/> to false.</li>
        /// <li>Then set <see cref="Appointment.StartDateTime"/> and <see cref="Appointment.Duration"/> properties to the desired value for the variance.</li>
        /// <li>Set <see cref="Appointment.PatternDate"/> to the exact date that the variance will be generated for.</li>
        /// <li>Add the <see cref="Appointment"/> to the <see cref="VariancesCollection"/></li>
        /// </ol>
        /// <para class="body">
        /// Once an Appointment has been added to the variances collection it can't be changed unless your code removes it first, via a call to the 
        /// variance's <see cref="System.Collections.CollectionBase.Clear"/>, <see cref="System.Collections.CollectionBase.RemoveAt"/>, 
        /// or <see cref="Infragistics.Shared.KeyedSubObjectsCollectionBase.Remove(object)"/> methods. Making changes to a variance once it has been added 
        /// to the <b>VariancesCollection</b> will causing an exception to be thrown.
        /// </para>
        /// <seealso cref="IsRecurring"/>
        /// </remarks>
        public VariancesCollection Variances
        {
            get
            {
                // Creates the collection on first access, so even reading Count on a recurrence
                // without variances allocates an empty VariancesCollection.
                if (this.variances == null)
                    this.variances = new VariancesCollection(this);

                return this.variances;
            }
        }
        #endregion //Variances

        #endregion // Public Properties

        #region Base class overrides

        #region Description
        /// <summary>
        /// Returns a description of the recurrence pattern of the repeating occurrences of the Appointment.
        /// </summary>
        /// <value>A string that describes the recurrence.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("LD_P_AppointmentRecurrence_Description")]
        public override string Description
        {
            get
            {
                // The description is anchored to the root's original start when a root exists;
                // only an unattached recurrence falls back to RangeStartDate.
                DateTime start = this.rootAppointment == null ? this.RangeStartDate : this.rootAppointment.OriginalStartDateTime;
                // The pattern text is inserted into the localized "Recurrence_Description" format
                // string.
                return string.Format(SR.GetString("Recurrence_Description"), this.GenerateRecurrencePatternDescription(start));
            }
        }
        #endregion //Description

        #region OnDispose

        /// <summary>
        /// Releases the resources used by this <b>AppointmentRecurrence</b> instance.
        /// </summary>
		protected override void OnDispose()
        {
            // Reading Variances here allocates an empty collection when none existed; a collection
            // that holds entries is cleared before the base disposal runs.
            if (this.Variances.Count > 0)
                this.Variances.Clear();

            base.OnDispose();
        }
        #endregion //OnDispose

        #region Reset
        /// <summary>
        /// Resets all of the properties of the <b>AppointmentRecurrence</b> object to their default values.
        /// </summary>
		public override void Reset()
		{
			// Each reset goes through its public setter, so validation and change notifications
			// fire once per property, and only then does the base class reset the pattern and
			// range values.
			this.ResetOccurrenceDuration();
			this.ResetOccurrenceStartTime();
			this.ResetRangeLimit();
			this.ResetRangeMaxOccurrences();

			base.Reset();
		}
		#endregion Reset

		#region ShouldSerialize
		/// <summary>
		/// Returns true if any of the properties of the <b>AppointmentRecurrence</b> object are set to a non-default value.
		/// </summary>
		/// <returns>True if serialization is needed; false otherwise.</returns>
		public override bool ShouldSerialize()
		{
			// Short-circuits. The base check runs first, and the remaining checks are evaluated
			// only while every earlier one returns false.
			return base.ShouldSerialize() ||
				this.ShouldSerializeOccurrenceDuration() ||
				this.ShouldSerializeOccurrenceStartTime() ||
				this.ShouldSerializeRangeLimit() ||
				this.ShouldSerializeRangeMaxOccurrences();
		}
		#endregion //ShouldSerialize

		#region InitializeFrom
		/// <summary>
		/// Copies the specified object parameter's properties that are not at their default values to that of the <b>AppointmentRecurrence</b> instance.
		/// </summary>
		/// <param name="source">An <b>AppointmentRecurrence</b> object that is used to copy its property values to this object's properties.</param>
		/// <exception cref="NotSupportedException"></exception>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void InitializeFrom(DateRecurrence source)
		{
			// This overload always throws. Copying between recurrences has to use
			// InitializeFrom(AppointmentRecurrence, bool), which also copies the fields that
			// belong only to this class.
			throw new NotSupportedException();
		}
		#endregion InitializeFrom

		#endregion //Base class overrides

		#region Internal Properties

		#region VariancesVersion

		/// <summary>
		/// Exposes the counter that BumpVariancesVersion raises and that
		/// GetAppointmentForOccurrence stamps onto each generated occurrence.
		/// </summary>
		internal int VariancesVersion
		{
			get { return this.variancesVersion; }
		}
		#endregion //VariancesVersion

		#region CalendarInfo

		internal UltraCalendarInfo CalendarInfo
		{
			// Null whenever no root appointment is attached. IsDateInMinMaxRange and the
			// description code handle that case by skipping the calendar's limits and names.
			get { return this.rootAppointment != null ? this.rootAppointment.CalendarInfo : null; }
		}
		#endregion //CalendarInfo

		#region EndOfRecurrence

		/// <summary>
		/// Gives the moment the last allowed occurrence would end: the range end day, at the
		/// occurrence start time, plus the duration. NoLimit yields MaxValue.
		/// </summary>
		internal override DateTime EndOfRecurrence
		{
			get
			{
				// If the RangeLimit is set to NoLimit, then there is no limit...
				//
				if (this.rangeLimit == RecurrenceRangeLimit.NoLimit)
					return System.DateTime.MaxValue;

				// If the occurence duration is too long to even allow room for the RangeEndDate...
				//
				DateTime maxDateTime = DateTime.MaxValue;

				// Guards the addition below from overflowing. If the range end date lies within
				// one duration of DateTime.MaxValue, MaxValue is returned instead of a computed
				// time.
				if (maxDateTime.Subtract(this.occurrenceDuration) < this.RangeEndDate)
					return System.DateTime.MaxValue;

				DateTime rangeEndDate = this.RangeEndDate;
				// Seconds are dropped. With an occurrence start of 09:30 and a duration of 1:00,
				// the result is the range end day at 10:30.
				DateTime date = new DateTime( rangeEndDate.Year, rangeEndDate.Month, rangeEndDate.Day, this.occurrenceStartTime.Hour, this.occurrenceStartTime.Minute, 0 );
				return date.Add( this.occurrenceDuration );
			}
		}
		#endregion //EndOfRecurrence

		#region IncludeTimeSpanInDescription

		internal override bool IncludeTimeSpanInDescription
		{
			// Tells the shared description logic that appointment recurrences always include the
			// time span.
			get { return true; }
		}
		#endregion //IncludeTimeSpanInDescription

		#endregion //Internal Properties

		#region Public Methods

		#region InitializeFromAppointment
		/// <summary>
		/// Populates various properties of the AppointmentRecurrence object than has not already been initialized with information contained in the <see cref="Appointment"/> object.
		/// </summary>
		/// <param name="appointment">An <see cref="Appointment"/> object that is used to initialize various properties of the AppointmentRecurrence object.</param>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void InitializeFromAppointment(Appointment appointment)
		{
			// Assigning the same appointment again does nothing, so repeated calls are harmless.
			if (this.rootAppointment == appointment)
				return;

			// A recurrence can belong to only one appointment. Attaching it to a second
			// appointment throws, and the first attachment stays intact.
			if (this.rootAppointment != null)
				throw new System.Exception(SR.GetString("LE_AppointmentRecurrence_CannotAssignToMultipleAppointments"));

			this.rootAppointment = appointment;

			// Runs before the pull-from-root step. If RangeStartDate was already set, the root's
			// times are rewritten from the recurrence; with an unset start date this call does
			// nothing and the next step copies the values from the root instead.
			this.VerifyRootAppointmentTimes();

			this.InitializePropertyValuesFromRootAppointment();
		}
		#endregion InitializeFromAppointment

		#endregion //Public Methods

		#region Private\Internal Methods

		#region VerifyPropertySetting

		internal override void VerifyPropertySetting(PropertyIds propId, object propVal)
		{
			// Nested calls made while a check is running return without validating, so a check
			// that sets properties cannot recurse into itself.
			if (this.isInVerifyPropertySetting)
				return;

			try
			{
				// The flag is cleared in the finally block, so a thrown validation error does not
				// leave every later check disabled.
				this.isInVerifyPropertySetting = true;

				switch (propId)
				{
					case PropertyIds.Id:
						break;

					case PropertyIds.OccurrenceDuration:
						TimeSpan validDuration = TimeSpan.Zero;
						// The longest valid duration that this call returns is discarded; the
						// setter only needs a yes or no answer here.
						if (!this.IsOccurrenceDurationValid((TimeSpan)propVal, out validDuration))
							throw new System.ArgumentOutOfRangeException(SR.GetString("LE_AppointmentRecurrence_OccurrenceDuration_OutOfRange"));
						break;
			
					case PropertyIds.OccurrenceStartTime:
						break;

					case PropertyIds.RangeEndDate:
						DateTime temp = (DateTime)propVal;
						// Range dates must lie within the calendar's MinDate and MaxDate; without
						// a root appointment or calendar, any date passes.
						if (!this.IsDateInMinMaxRange(temp))
							throw new System.Exception(SR.GetString("LE_AppointmentRecurrence_InvalidRangeDate", "RangeEndDate"));
						break;

					case PropertyIds.RangeLimit:
						if (!System.Enum.IsDefined(typeof(RecurrenceRangeLimit), propVal))
							throw new System.ArgumentOutOfRangeException();
						break;

					case PropertyIds.RangeMaxOccurrences:
						int val = (int)propVal;
						// Accepts 1 through maxMaxOccurrences inclusive. Values of 0 or less, and
						// values above the maximum, throw with the limit inserted into the
						// message.
						if (val < 1 || val > maxMaxOccurrences)
							throw new System.ArgumentOutOfRangeException(SR.GetString("LE_AppointmentRecurrence_RangeMaxOccurrences_OutOfRange", AppointmentRecurrence.maxMaxOccurrences));
						break;

					case PropertyIds.RangeStartDate:
						DateTime temp2 = (DateTime)propVal;
						if (!this.IsDateInMinMaxRange(temp2))
							throw new System.Exception(SR.GetString("LE_AppointmentRecurrence_InvalidRangeDate", "RangeStartDate"));
						break;

					default:
						// Every property this class does not check itself, including the pattern
						// ids, is passed to the DateRecurrence check.
						base.VerifyPropertySetting(propId, propVal);
						break;
				}
			}
			finally
			{
				this.isInVerifyPropertySetting = false;
			}
		}
		#endregion //VerifyPropertySetting

		#region InitializePropertyValuesFromRootAppointment

		private void InitializePropertyValuesFromRootAppointment()
		{
			// Fills every property that still holds its default, using RangeStartDate as the key
			// property, and never overwrites values that are already set.
			this.InitializePropertyValuesFromRootAppointment(PropertyIds.RangeStartDate, true, false);
		}

		/// <summary>
		/// Copies values from the root appointment into the recurrence. A property is filled when
		/// it is still at its default or overwriteExistingValue is true, and only when propertyId
		/// names it or all is true. Fields are written directly or through Set methods, so the
		/// setters' validation and notifications are bypassed.
		/// </summary>
		internal void InitializePropertyValuesFromRootAppointment(PropertyIds propertyId, bool all, bool overwriteExistingValue)
		{
			// Without a root there is nothing to copy, so the recurrence keeps its current values.
			if (this.RootAppointment == null)
				return;

			// The date every pattern value below is derived from. It is the root's start when the
			// range start is unset, and the existing range start otherwise.
			DateTime newRangeStartDate = this.RangeStartDate == DateTime.MinValue ? 
				this.RootAppointment.StartDateTime :
				this.RangeStartDate;

			// SetRangeStartDate here cuts the value to its date, so a root start of 14:15 on some
			// day becomes that day at midnight.
			if ((this.RangeStartDate == AppointmentRecurrence.defaultRangeStartDate
						|| overwriteExistingValue) && (propertyId == PropertyIds.RangeStartDate || all))
				this.SetRangeStartDate(newRangeStartDate);

			if ((this.OccurrenceStartTime == AppointmentRecurrence.defaultOccurrenceStartTime
						|| overwriteExistingValue) && (propertyId == PropertyIds.OccurrenceStartTime || all))
			{
				// An all-day root gets a midnight start time on the range start day; otherwise the
				// root's full start DateTime is stored, of which only the hour and minute are
				// later used.
				if (this.RootAppointment.AllDayEvent)
					this.occurrenceStartTime = new DateTime(this.RangeStartDate.Year, this.RangeStartDate.Month, this.RangeStartDate.Day, 0, 0, 0);
				else
					this.occurrenceStartTime = this.RootAppointment.StartDateTime;
			}

			if ((this.OccurrenceDuration == AppointmentRecurrence.defaultOccurrenceDuration
						|| overwriteExistingValue) && (propertyId == PropertyIds.OccurrenceDuration || all))
			{
				if (this.RootAppointment.AllDayEvent)
				{
					// Counts calendar days inclusively. A root that starts and ends on the same
					// date gives 1 day, ending the next day gives 2, and ending two days later
					// gives 3.
					int days = this.RootAppointment.EndDateTime.Date.Subtract( this.RootAppointment.StartDateTime.Date ).TotalDays == 0 ? 1 : (int)this.RootAppointment.EndDateTime.Date.Subtract( this.RootAppointment.StartDateTime.Date ).TotalDays + 1;

					this.occurrenceDuration = new TimeSpan( days, 0, 0, 0 );
					// Takes one second off the whole days. Three days become 2.23:59:59, and a
					// single day becomes 23:59:59, so the occurrence ends before the following
					// midnight.
					this.occurrenceDuration = this.occurrenceDuration.Subtract(new TimeSpan(0, 0, 1));
				}
				else
					this.occurrenceDuration = this.RootAppointment.EndDateTime.Subtract( this.RootAppointment.StartDateTime );
			}

			// The day of the month, the weekday, the month and the week-in-month ordinal are all
			// taken from the same key date, so a Monthly or Yearly pattern matches the first
			// occurrence.
			if ((this.PatternDayOfMonth == AppointmentRecurrence.defaultPatternDayOfMonth
						|| overwriteExistingValue) && (propertyId == PropertyIds.PatternDayOfMonth || all))
				this.SetPatternDayOfMonth(newRangeStartDate.Day);

			if ((this.PatternDaysOfWeek == AppointmentRecurrence.defaultPatternDaysOfWeek
						|| overwriteExistingValue) && (propertyId == PropertyIds.PatternDaysOfWeek || all))
				this.SetPatternDaysOfWeek(DateRecurrence.GetRecurrencePatternDaysOfWeekFromDayOfWeek(newRangeStartDate.DayOfWeek));

			if ((this.PatternMonthOfYear == AppointmentRecurrence.defaultPatternMonthOfYear
						|| overwriteExistingValue) && (propertyId == PropertyIds.PatternMonthOfYear || all))
				this.SetPatternMonthOfYear(newRangeStartDate.Month);

			if ((this.PatternOccurrenceOfDayInMonth == AppointmentRecurrence.defaultPatternOccurrenceOfDayInMonth
						|| overwriteExistingValue) && (propertyId == PropertyIds.PatternOccurrenceOfDayInMonth || all))
				this.SetPatternOccurrenceOfDayInMonth(AppointmentRecurrence.GetOccurrenceOfDayInMonth(newRangeStartDate));

			TimeSpan validDuration = TimeSpan.MinValue;
			// Whatever was copied in is checked against the current frequency. A duration that is
			// too long is cut to the longest valid one, and the root's end is moved to match so
			// the two stay consistent.
			if (!this.IsOccurrenceDurationValid(this.occurrenceDuration, out validDuration))
			{
				this.occurrenceDuration = validDuration;

				this.RootAppointment.EndDateTime = this.RootAppointment.StartDateTime.Add(this.occurrenceDuration);
			}

			// If no end date was ever stored, the engine computes one from the pattern, even in
			// LimitByDate mode, because the true argument bypasses the range-limit test.
			if (this.RangeEndDateRaw == DateRecurrence.defaultRangeEndDate)
				this.VerifyRangeEndDate(true);	// CalculateRangeEndDate
		}
		#endregion //InitializePropertyValuesFromRootAppointment

		#region IsOccurrenceDurationValid

		/// <summary>
		/// Gives the largest duration that lets one occurrence end before the next can begin. The
		/// out value is filled only when the answer is false; on success it stays
		/// TimeSpan.MinValue.
		/// </summary>
		internal override bool IsOccurrenceDurationValid(TimeSpan value, out TimeSpan longestValidDuration)
		{
			longestValidDuration = TimeSpan.MinValue;
			switch (this.PatternFrequency) 
			{
				case RecurrencePatternFrequency.Daily:
					// Daily also rejects negative durations. With PatternInterval 2, a 3-day
					// duration fails and 2 days is reported as the limit.
					if (value >= TimeSpan.Zero && value.TotalDays <= this.PatternInterval)
						return true;
					longestValidDuration = new TimeSpan(this.PatternInterval, 0, 0, 0);
					return false;
				case RecurrencePatternFrequency.Weekly:
					// Weekly uses the shortest gap between the selected weekdays, as computed by
					// DateRecurrence, as the maximum duration.
					TimeSpan duration = DateRecurrence.GetShortestDurationFromDaysOfWeek(this.PatternDaysOfWeek);
					if (value > duration)
					{
						longestValidDuration = duration;
						return false;
					}
					return true;

				case RecurrencePatternFrequency.Monthly:
					// Monthly assumes 30 days per month. With PatternInterval 3, up to 90 days is
					// valid and anything longer is cut to 90.
					if (value.TotalDays <= this.PatternInterval * 30)
						return true;
					longestValidDuration = new TimeSpan(this.PatternInterval * 30, 0, 0, 0);
					return false;

				case RecurrencePatternFrequency.Yearly:
					// Yearly allows up to 365 days whatever the interval.
					if (value.TotalDays <= 365.0)
						return true;
					longestValidDuration = new TimeSpan(365, 0, 0, 0);
					return false;

				default:
					// An unknown frequency accepts no duration and leaves the out value at
					// TimeSpan.MinValue.
					return false;
			}
		}
		#endregion //IsOccurrenceDurationValid

		#region DoesDateRangeHaveActivity

		internal override bool DoesDateRangeHaveActivity(DateTime rangeStartDate, DateTime rangeEndDate, bool includeHidden)
		{
			// The computed range end is refreshed first, so the engine query uses the current
			// pattern and occurrence limit.
			this.VerifyRangeEndDate();

			bool hasActivity = false;
			// A hidden root appointment means the pattern adds no activity unless hidden items
			// were asked for. Variances are still tested below, because each one carries its own
			// Visible flag.
			if (!includeHidden && !this.RootAppointment.Visible)
				hasActivity = false;
			else
				hasActivity = this.AddAppointmentsForDateRange( null, rangeStartDate, rangeEndDate, RecurrenceEngineTaskType.QueryHasActivity);

			if (hasActivity)
				return true;

			// Checking Count avoids walking the collection when it is empty. Reading it still
			// creates the collection if none existed.
			if (this.Variances.Count == 0)
				return false;

			for (int i = 0; i < this.Variances.Count; i++)
			{
				Appointment variance = this.Variances[i];
				DateTime varanceStart = variance.StartDateTime;
				DateTime varianceEnd = variance.EndDateTime;

				// Each variance is tested by its own actual start and end, not by the occurrence
				// date it replaces, so a variance moved into the range counts as activity there.
				if (UltraCalendarInfo.DoDateRangesIntersect(varanceStart, varianceEnd, rangeStartDate, rangeEndDate))
				{
					// A hidden variance counts only when includeHidden is true, which mirrors the
					// test on the root above.
					if (variance.Visible || includeHidden)
						return true;
				}
			}

			return false;
		}
		#endregion //DoesDateRangeHaveActivity

		#region AddAppointmentsForDateRange

		/// <summary>
		/// Fills the list with the generated occurrences in the range. The stored range end is
		/// refreshed first, so a pattern limited by occurrence count stops at the right date.
		/// </summary>
		internal bool AddAppointmentsForDateRange(System.Collections.ArrayList list, System.DateTime rangeStartDate, System.DateTime rangeEndDate)
		{
			this.VerifyRangeEndDate();

			return this.AddAppointmentsForDateRange(list, rangeStartDate, rangeEndDate, RecurrenceEngineTaskType.PopulateList);
		}
		#endregion //AddAppointmentsForDateRange

		#region HasVariance

		private bool HasVariance(DateTime date)
		{
			// The Variances indexer looks an entry up by its occurrence date; a null result means
			// the date has no variance.
			return this.Variances[date] != null;
		}
		#endregion //HasVariance

		#region IsDateInMinMaxRange

		internal override bool IsDateInMinMaxRange(DateTime date)
		{
			// Without a root appointment there is no calendar to check against, so every date is
			// accepted.
			if (this.RootAppointment == null)
				return true;

			if (this.CalendarInfo != null)
			{
				// Both calendar limits are inclusive: a date equal to MinDate or MaxDate passes.
				if (date < this.CalendarInfo.MinDate || date > this.CalendarInfo.MaxDate)
					return false;
			}

			return true;
		}
		#endregion //IsDateInMinMaxRange

		#region GetAppointmentForOccurrence

		internal override Appointment GetAppointmentForOccurrence(DateTime date)
		{
			// Asserts in debug builds and returns null, because an occurrence can only be built by
			// cloning a root appointment.
			if (this.RootAppointment == null)
			{
				Debug.Assert(false, "AppointmentRecurrence.GetAppointmentForOccurrence was called when the RootAppointment returned null - this method is not supposed to be called until the AppointmentRecurrence has been assigned to an Appointment.");
				return null;
			}

			Appointment occurrence = null;

			// A variance stored for this date takes the place of the generated occurrence and is
			// returned as it is.
			if (this.Variances.Count > 0)
				occurrence = this.Variances[date];

			if (occurrence == null)
			{
				// The occurrence starts as a copy of the root, so it has the root's subject and
				// other data, and only its dates and root link are changed below.
				occurrence = this.RootAppointment.Clone(false, false);

				// The time comes from OccurrenceStartTime with seconds dropped. An occurrence
				// start of 08:45:30 yields the given date at 08:45:00.
				DateTime start = new DateTime(date.Year, date.Month, date.Day, this.OccurrenceStartTime.Hour, this.OccurrenceStartTime.Minute, 0, 0);

				TimeSpan occurrenceDuration = this.OccurrenceDuration;
				// For an all-day root that starts at midnight, one minute more is cut off. A
				// 23:59:59 duration ends at 23:58:59, which keeps the end further inside the same
				// day.
				if (rootAppointment.AllDayEvent && 
					this.occurrenceStartTime.Hour == 0 && this.occurrenceStartTime.Minute== 0)
					occurrenceDuration = occurrenceDuration.Subtract(new TimeSpan(0, 1, 0));

				DateTime end = start.Add(occurrenceDuration);
				
				occurrence.SetDateProperties(start, end, true);
				// Stamps the current version, so each occurrence records the VariancesVersion
				// value that was current when it was built.
				occurrence.VariancesVersion = this.VariancesVersion;
				// Links the clone back to its root. GetConflictStatus uses this link to find an
				// occurrence's recurrence through RecurringAppointmentRoot.
				occurrence.SetRecurringAppointmentRoot(this.RootAppointment);
			}

			return occurrence;
		}
		#endregion //GetAppointmentForOccurrence

		#region BumpVariancesVersion
		internal void BumpVariancesVersion()
		{
			// Raises this recurrence's counter first, then the collection's own version if the
			// collection exists; a recurrence without variances bumps only its counter.
			this.variancesVersion++;

			if (null != this.variances)
			{
				this.variances.BumpVersion();
			}
		}
		#endregion //BumpVariancesVersion

		#region Clone
		internal AppointmentRecurrence Clone()
		{
			// The clone shares the root appointment reference and the identifier, and its
			// construction notifies that root of a recurrence change.
			AppointmentRecurrence temp = new AppointmentRecurrence();
			temp.InitializeFrom(this, true);
			return temp;
		}
		#endregion //Clone

		#region InitializeFrom
		/// <summary>
		/// Populates various properties of the AppointmentRecurrence object than have not already been initialized with information contained in the second AppointmentRecurrence object.
		/// </summary>
		/// <param name="source">An <see cref="AppointmentRecurrence"/> object that is used to initialize various properties of the first AppointmentRecurrence object.</param>
		/// <param name="includeRootAppointment">A boolean value that determines if the root appointment should be used to populate uninitialized properties.</param>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void InitializeFrom(AppointmentRecurrence source, bool includeRootAppointment)
		{
			// Always notifies the root. InitializeFromHelper lets internal callers turn the
			// notification off.
			this.InitializeFromHelper(source, includeRootAppointment, true);
		}

		internal void InitializeFromHelper(AppointmentRecurrence source, bool includeRootAppointment, bool notify)
		{
			// The fields are written directly, so the setters' range checks and change
			// notifications do not run while copying.
			this.occurrenceStartTime = source.OccurrenceStartTime;
			this.occurrenceDuration = source.OccurrenceDuration;
			this.rangeLimit = source.RangeLimit;
			this.rangeMaxOccurrences = source.RangeMaxOccurrences;

			// The base copy receives false, so the recurrence-wide notification below is raised
			// only once, by this class.
			base.InitializeFromHelper(source, false);

			// Reading source.Id generates the source's identifier if it had none, so both objects
			// end up with the same non-empty Guid.
			this.id = source.Id;

			// When the root is not included, any existing root stays, and the times pushed below
			// go to that appointment.
			if (includeRootAppointment)
				this.rootAppointment = source.RootAppointment;

			// Moves the root's start and end to match the copied range start, time and duration,
			// with false for the data-source flag.
			this.VerifyRootAppointmentTimes( false );

			if (notify && this.rootAppointment != null)
				this.rootAppointment.NotifyRecurrenceChange();
		}
		#endregion //InitializeFrom

		#region IsSameAs

		internal bool IsSameAs(AppointmentRecurrence recurrence)
		{
			if ( recurrence == null )
				return false;

			// Compares every pattern and range value but not Id or the variances, so two
			// recurrences with the same schedule match even when their exceptions differ. Reading
			// RangeEndDate may recompute each side's end date.
			return 	this.OccurrenceStartTime == recurrence.OccurrenceStartTime &&
					this.OccurrenceDuration == recurrence.OccurrenceDuration &&
					this.PatternDayOfMonth == recurrence.PatternDayOfMonth &&
					this.PatternDaysOfWeek == recurrence.PatternDaysOfWeek &&
					this.PatternFrequency == recurrence.PatternFrequency &&
					this.PatternInterval == recurrence.PatternInterval &&
					this.PatternMonthOfYear == recurrence.PatternMonthOfYear &&
					this.PatternOccurrenceOfDayInMonth == recurrence.PatternOccurrenceOfDayInMonth &&
					this.PatternType == recurrence.PatternType &&
					this.RangeEndDate == recurrence.RangeEndDate &&
					this.RangeLimit == recurrence.RangeLimit &&
					this.RangeMaxOccurrences == recurrence.RangeMaxOccurrences &&
					this.RangeStartDate == recurrence.RangeStartDate;
		}
		#endregion IsSameAs

		#region IsOccurrenceInRange

		/// <summary>
		/// Decides whether the occurrence on a given date overlaps the query range, using the
		/// occurrence's real start and end times.
		/// </summary>
		internal override bool IsOccurrenceInRange(DateTime occurrenceDate, DateTime rangeStart, DateTime rangeEnd)
		{
			// Dates before the range start day never produce occurrences, whatever the time of
			// day.
			if (occurrenceDate.Date < this.RangeStartDate.Date)
				return false;

			DateTime occurrenceStart = this.GetExactOccurrenceStartDateTime(occurrenceDate);

			DateTime occurrenceEnd = occurrenceStart.Add(occurrenceDuration);
			// The end is made inclusive by taking off one second, so an occurrence ending exactly
			// when the query range starts does not count as overlapping.
			occurrenceEnd = occurrenceEnd.Subtract(ActivityBase.OneSecond);

			// In date-limited mode an occurrence that would start after the last allowed end, as
			// given by EndOfRecurrence, is excluded.
			if (this.rangeLimit == RecurrenceRangeLimit.LimitByDate &&
				occurrenceStart > this.EndOfRecurrence)
				return false;

			// All-day occurrences at midnight lasting at least a day lose a further minute. A
			// one-day occurrence then ends at 23:58:59, so it does not overlap a range that begins
			// at the following midnight.
			if (this.rootAppointment != null && 
				this.rootAppointment.AllDayEvent && 
				occurrenceStart.Hour == 0 && 
				occurrenceStart.Minute == 0 &&
				occurrenceDuration.TotalDays >= 1
				)
				occurrenceEnd = occurrenceEnd.Subtract(new TimeSpan(0, 1, 0));
			
			return UltraCalendarInfo.DoDateRangesIntersect(occurrenceStart, occurrenceEnd, rangeStart, rangeEnd);
		}
		#endregion //IsOccurrenceInRange

		#region GetExactOccurrenceStartDateTime

		internal override DateTime GetExactOccurrenceStartDateTime(DateTime occurrenceDate)
		{
			// Combines the date part of occurrenceDate with the occurrence start hour and minute;
			// seconds are always zero.
			return new DateTime(occurrenceDate.Year, occurrenceDate.Month, occurrenceDate.Day, this.occurrenceStartTime.Hour, this.occurrenceStartTime.Minute, 0);
		}
		#endregion //GetExactOccurrenceStartDateTime

		#region GetExactOccurrenceEndDateTime

		internal override DateTime GetExactOccurrenceEndDateTime(DateTime occurrenceDate)
		{
			// End equals the exact start plus the full duration, without the one-second or
			// one-minute trimming done in IsOccurrenceInRange and GetAppointmentForOccurrence.
			return this.GetExactOccurrenceStartDateTime(occurrenceDate).Add(this.occurrenceDuration);
		}
		#endregion //GetExactOccurrenceEndDateTime

		#region VerifyRangeEndDate

		internal override void VerifyRangeEndDate()
		{
			// The normal entry point. It recomputes the end date only when RangeLimit is not
			// LimitByDate.
			this.VerifyRangeEndDate(false);
		}

		private void VerifyRangeEndDate(bool ignoreRangeLimit)
		{
			// Runs the engine from the range start with no upper bound, in a mode that stores the
			// computed end date instead of listing occurrences.
			if (this.rangeLimit != RecurrenceRangeLimit.LimitByDate || ignoreRangeLimit)
				this.AddAppointmentsForDateRange(null, this.RangeStartDate, DateTime.MaxValue, RecurrenceEngineTaskType.CalculateRangeEndDate);
		}
		#endregion //VerifyRangeEndDate

		#region VerifyRootAppointmentTimes

		internal override void VerifyRootAppointmentTimes()
		{
			// The public path passes true, so the data-source flag given to SetDateProperties is
			// set; InitializeFromHelper passes false.
			this.VerifyRootAppointmentTimes(true);
		}

		private void VerifyRootAppointmentTimes(bool updateDataSource)
		{
			if (this.rootAppointment == null)
				return;

			// An unset range start leaves the root's times alone;
			// InitializePropertyValuesFromRootAppointment copies from the root in that case
			// instead.
			if (this.RangeStartDate != DateTime.MinValue)
			{
				DateTime date = this.RangeStartDate;
				// The root is moved to the first occurrence: the range start day at the occurrence
				// start hour and minute, lasting one duration.
				DateTime start = new DateTime( date.Year, date.Month, date.Day, this.occurrenceStartTime.Hour, this.occurrenceStartTime.Minute, 0);
				DateTime end = start.Add( this.occurrenceDuration );
				this.rootAppointment.SetDateProperties(start, end, false, updateDataSource);
			}
		}
		#endregion //VerifyRootAppointmentTimes

		#endregion //Private\Internal Methods

		#region Internal Methods

		#region GetNextNonVarianceOccurrence

		/// <summary>
		/// Returns the first occurrence the engine generates at or after rangeStart. It is null
		/// outside the recurrence's own range or when the engine produces none.
		/// </summary>
		internal Appointment GetNextNonVarianceOccurrence(DateTime rangeStart)
		{
			// Reading EndOfRecurrence gives MaxValue when there is no limit, so only a limited
			// recurrence can reject a late start here.
			if ( rangeStart < this.RangeStartDate || 
					rangeStart > this.EndOfRecurrence )
				return null;

			ArrayList occurrences = new System.Collections.ArrayList(1);
			DateTime rangeEnd = DateTime.MaxValue;
			// The GetNextOccurrence task yields at most one entry; the assert below checks that in
			// debug builds.
			this.AddAppointmentsForDateRange( occurrences, rangeStart, rangeEnd, RecurrenceEngineTaskType.GetNextOccurrence );

			Debug.Assert(occurrences.Count <= 1, "AddAppointmentsForDateRange returned more than one occurrence with a task type of 'GetNextOccurrence' - not expected.");

			if (occurrences.Count == 0)
				return null;

			Appointment occurrence = occurrences[0] as Appointment;
			return occurrence;
		}
		#endregion //GetNextNonVarianceOccurrence

		#region GetConflictStatus

		internal AppointmentDialog.WarningType GetConflictStatus( out int total )
		{
			// Overload with no appointment to exclude, so every other appointment in the calendar
			// is a conflict candidate.
			return this.GetConflictStatus( null, out total );
		}

		internal AppointmentDialog.WarningType GetConflictStatus( Appointment appointmentToTest, out int total )
		{
			total = 0;
			AppointmentDialog.WarningType warnType = AppointmentDialog.WarningType.None;

			// Consider the entire year after RangeStart. This isn't perfect if RangeEnd is
			// less than one year after RangeStart, but it is a good approximation.
			// 
			if( rootAppointment == null || rootAppointment.CalendarInfo == null )
				return warnType;

			// The check window is one year from the range start, whatever the recurrence's actual
			// end.
			DateTime rangeStart = this.RangeStartDate;
			DateTime rangeEnd   = rangeStart.AddYears( 1 );

			UltraCalendarInfo calData = rootAppointment.CalendarInfo;
			Owner owner = rootAppointment.Owner;

			// If rangeEnd is later than RangeEndDate, appointments falling between
			// those dates will become false matches.
			// 
			bool unlimited = ( this.RangeLimit == RecurrenceRangeLimit.NoLimit );

			// Only appointments of the root's owner within the window are candidates, so other
			// owners' appointments never count as conflicts.
			AppointmentsSubsetCollection allAppts = 
				calData.GetAppointmentsInRange( rangeStart, rangeEnd, owner );

			ArrayList occurrences = new ArrayList();
			// This overload refreshes the computed range end before expanding the pattern. The
			// list holds the plain generated occurrences; stored variances are not consulted.
			AddAppointmentsForDateRange( occurrences, rangeStart, rangeEnd );

			int occurrenceCount    = occurrences.Count;
			int allApptsCount      = allAppts.Count;

			// Reading Id here fixes the identifier if none existed, so the same-recurrence
			// comparison below always has a real value to match.
			Guid recurrenceId = this.Id;

			int realConflictCount = 0;
			int adjacentCount     = 0;

			// For each appointment returned from AddAppointmentsForDateRange...
			// (occurrence represents how an appt would look if it were expanded
			// fully; this does not account for Variances).
			// 
			for( int i=0; i<occurrenceCount; i++ )
			{
				Appointment occurrence = occurrences[i] as Appointment;
				DateTime occurrenceStart = occurrence.StartDateTime;
				DateTime occurrenceEnd = occurrence.EndDateTime;

				bool hasAdjacent = false;
				bool hasReal = false;

				// Test it against every other appt returned from GetAppointmentsInRange...
				// 
				for( int j=0; j<allApptsCount; j++ )
				{
					Appointment allApptsAppt = allAppts[j];

					// GetAppointmentsInRange includes appt we're currently editing. Unlike
					// all other appointments, this one should not count as a conflict.
					// 
					if( appointmentToTest != null && appointmentToTest == allApptsAppt )
					{
						// The appointment being edited is skipped, since it would otherwise always
						// collide with its own occurrences.
						continue;
					}

					Appointment allApptsAppt_Root = allApptsAppt.RecurringAppointmentRoot;
					// Both the occurrences of a series and its root resolve to the same recurrence
					// and Id, so a whole series can be recognised and skipped as one.
					AppointmentRecurrence recur = ( allApptsAppt_Root != null ) ? allApptsAppt_Root.Recurrence : allApptsAppt.Recurrence;
					Guid recurId = ( recur != null ) ? recur.Id : Guid.Empty;

					// Exclude appointments that are part of the same recurrence.
					// 
					if (recurId != Guid.Empty && object.Equals(recurrenceId, recurId))
					{
						continue;
					}

					DateTime allApptsApptStart = allApptsAppt.StartDateTime;
					DateTime allApptsApptEnd   = allApptsAppt.EndDateTime;

					// The adjacency test comes first. The first candidate that is either adjacent
					// or overlapping ends the scan for this occurrence, and the test that matched
					// it decides which counter rises.
					if( UltraCalendarInfo.AreDateRangesAdjacent( occurrenceStart, occurrenceEnd, allApptsApptStart, allApptsApptEnd ) )
					{
						hasAdjacent = true;
						break;
					}

					if( UltraCalendarInfo.DoDateRangesIntersect( occurrenceStart, occurrenceEnd, allApptsApptStart, allApptsApptEnd ) )
					{
						hasReal = true;
						break;
					}
				}

				if( hasAdjacent ) adjacentCount += 1;
				if( hasReal     ) realConflictCount += 1;

				// For an unlimited series the first conflict of either kind ends the scan, because
				// only the warning kind is reported, not a count.
				if( unlimited && ( realConflictCount > 0 || adjacentCount > 0 ) )
				{
					break;
				}
			}

			// An unlimited series reports a total of 0. Otherwise real conflicts are reported when
			// there are any, else adjacent ones. For example, 3 real and 5 adjacent gives 3; 0
			// real and 2 adjacent gives 2.
			total = ( unlimited ) ?
						0 :
						( realConflictCount > 0 ) ?
							realConflictCount : 
								( adjacentCount > 0 ) ? 
									adjacentCount : 
									0;

			// Real conflicts outrank adjacency: any overlap gives RecurrenceConflict, even when
			// adjacent appointments were also found.
			return ( realConflictCount > 0 ) ?
				AppointmentDialog.WarningType.RecurrenceConflict :
				( adjacentCount > 0 ) ?
					AppointmentDialog.WarningType.AdjacentRecurrence :
					AppointmentDialog.WarningType.None;
		}
		#endregion //GetConflictStatus

		#endregion //Internal Methods

		#region Private Methods

		#region AddAppointmentsForDateRange

		internal bool AddAppointmentsForDateRange(System.Collections.ArrayList list, System.DateTime rangeStartDate, System.DateTime rangeEndDate, RecurrenceEngineTaskType task)
		{
			// Passes the call straight to the DateRecurrence engine. Unlike the three-argument
			// overload, it does not refresh the range end first.
			return this.GenerateOccurrences(list, rangeStartDate, rangeEndDate, task);
		}
		#endregion //AddAppointmentsForDateRange

		#region GenerateRecurrencePatternDescription
		
		private string GenerateRecurrencePatternDescription(DateTime date)
		{
			// Only the time of day of OccurrenceStartTime is used. The duration's whole minutes,
			// TotalMinutes cast to int, drive every choice about how the time is written.
			TimeSpan occurrenceStartTime = this.OccurrenceStartTime.TimeOfDay;
			TimeSpan occurrenceDuration = this.OccurrenceDuration;
			int totalMinutes = (int)occurrenceDuration.TotalMinutes;
			int patternInterval = this.PatternInterval;
			int patternDayOfMonth = this.PatternDayOfMonth;
			int patternMonthOfYear = this.PatternMonthOfYear;
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			RecurrencePatternOccurrenceOfDayInMonth patternOccurrenceOfDayInMonth = this.PatternOccurrenceOfDayInMonth;
			RecurrencePatternDaysOfWeek patternDaysOfWeek = this.PatternDaysOfWeek;
			
			// Projects the pattern's time onto the anchor date, so the start and end texts show
			// real clock times.
			DateTime actualTimeStart = date.Date + occurrenceStartTime;
			DateTime actualTimeEnd = actualTimeStart + occurrenceDuration;
			// A midnight start combined with 0 or 1440 minutes is treated below as an all-day
			// pattern and described without a time.
			bool isMidnightStart = occurrenceStartTime == TimeSpan.Zero ? true : false;

			switch (PatternFrequency)
			{
				#region Daily frequency
				case RecurrencePatternFrequency.Daily:
					DateTime effectiveEnd = this.EndOfRecurrence;
					bool hasRange = effectiveEnd != DateTime.MaxValue;
					// The shown end date is the last occurrence's start day. For example, an end
					// of 10:00 with a 1:00 duration gives a displayed date of the day whose
					// occurrence starts at 09:00.
					effectiveEnd = effectiveEnd.Subtract(this.occurrenceDuration);
					// The range text appears only when the recurrence is limited; with NoLimit it
					// is left empty and not used.
					string dateRange = hasRange ? string.Format(SR.GetString("Effective_Range"), this.RangeStartDate.ToShortDateString(), effectiveEnd.ToShortDateString()) : string.Empty;
					switch (PatternDaysOfWeek)
					{
						#region Every day
						case RecurrencePatternDaysOfWeek.All:
							// An all-day daily pattern needs no time text: every day gives "every
							// day", and an interval of 3 gives the quantified form of 3 days.
							if (isMidnightStart && (totalMinutes == 0 || totalMinutes == 1440))
							{
								if (patternInterval == 1)
								{
									if (hasRange)
										return SR.GetString("Recurrence_Daily_WithRange", SR.GetString("Recurrence_Every_Day"), dateRange);

									return SR.GetString("Recurrence_Daily", SR.GetString("Recurrence_Every_Day"));
								}
								if (hasRange)
								{
									return SR.GetString("Recurrence_Daily_WithRange", SR.GetString("Recurrence_Every_Quantifier", SR.GetString("LOC_Days", patternInterval)), dateRange);
								}

								return SR.GetString("Recurrence_Daily", SR.GetString("Recurrence_Every_Quantifier", SR.GetString("LOC_Days", patternInterval)));

							}
							// Otherwise the time text comes from GenerateRecurrenceInterval and is
							// added to either the every-day wording or the n-days wording.
							string occurrenceTimeString = this.GenerateRecurrenceInterval(actualTimeStart, actualTimeEnd, totalMinutes);
							string intervalPeriodString;
							if(patternInterval == 1) 
								intervalPeriodString = SR.GetString("Recurrence_Every_Day");
							else
								intervalPeriodString = SR.GetString("Recurrence_Every_Quantifier", SR.GetString("LOC_Days",patternInterval));
							if (hasRange) return SR.GetString("Recurrence_Daily_WithRange_AndTime", intervalPeriodString, dateRange, occurrenceTimeString);
							return SR.GetString("Recurrence_Daily_WithTime", intervalPeriodString, occurrenceTimeString);
						#endregion
						#region All weekdays
						case RecurrencePatternDaysOfWeek.AllWeekdays:
							// The weekday branch has no interval wording; it describes every
							// weekday with or without a time and a range.
							if (isMidnightStart && (totalMinutes == 0 || totalMinutes == 1440))
							{
								if(hasRange) return SR.GetString("Recurrence_Daily_WithRange", SR.GetString("Recurrence_Every_Weekday"), dateRange);
								return SR.GetString("Recurrence_Daily", SR.GetString("Recurrence_Every_Weekday"));
							}
							if(hasRange) return SR.GetString("Recurrence_Daily_WithRange_AndTime", SR.GetString("Recurrence_Every_Weekday"), dateRange, GenerateRecurrenceInterval(actualTimeStart, actualTimeEnd, totalMinutes));
							return SR.GetString("Recurrence_Daily_WithTime", SR.GetString("Recurrence_Every_Weekday"), GenerateRecurrenceInterval(actualTimeStart, actualTimeEnd, totalMinutes));
						#endregion
						default:
							// Daily patterns are described only for All and AllWeekdays; any other
							// weekday value asserts in debug builds and gives an empty string.
							Debug.Fail(string.Format("The recurrence PatternDaysOfWeek has an invalid value of {0} when set to a Daily Frequency", this.PatternDaysOfWeek)); ;
							return string.Empty;
					}
				#endregion
				#region Weekly frequency
				case RecurrencePatternFrequency.Weekly:
					// Lists the selected weekdays by their calendar names in Sunday-to-Saturday
					// order.
					string dayList = GenerateRecurrenceDayOfWeekList(patternDaysOfWeek);
					if (isMidnightStart && (totalMinutes == 0 || totalMinutes == 1440))
					{
						// A one-week interval shows the anchor's short date; longer intervals use
						// the n-weeks wording and no date.
						if (patternInterval == 1)
							return SR.GetString("Recurrence_Weekly_One_Week_DayList", SR.GetString("Recurrence_Every_Quantifier", dayList), actualTimeStart.ToShortDateString());
						return SR.GetString("Recurrence_Weekly_n_Weeks", SR.GetString("Recurrence_Every_Quantifier", SR.GetString("LOC_Weeks", patternInterval)), dayList);
					}
					string timeString = GenerateRecurrenceInterval(actualTimeStart, actualTimeEnd, totalMinutes);
					if (patternInterval == 1)
					{
						return SR.GetString("Recurrence_Weekly_One_Week_WithTime", dayList, timeString);
					}
					return SR.GetString("Recurrence_Weekly_n_Weeks_WithTime", SR.GetString("Recurrence_Every_Quantifier", SR.GetString("LOC_Weeks", patternInterval)), dayList, timeString);
				#endregion
				#region Monthly frequency
				case RecurrencePatternFrequency.Monthly:
					string intervalString;
					string optionalDayNumString;
					if (PatternType == RecurrencePatternType.Explicit)
					{
						if (patternInterval == 1)
						{
							// For a single month the quantity text is built from "LOC_Month" with
							// an empty argument and trimmed, while larger intervals insert the
							// month count.
							intervalString = SR.GetString("Recurrence_Every_Quantifier", SR.GetString("LOC_Month", string.Empty).Trim());
						}
						else
						{
							intervalString = SR.GetString("Recurrence_Every_Quantifier", SR.GetString("LOC_Months", patternInterval));
						}
						if (isMidnightStart && (totalMinutes == 0 || totalMinutes == 1440))
						{
							return SR.GetString("Recurrence_Monthly_Explicit", SR.GetString("Recurrence_DayNumber", patternDayOfMonth), intervalString);
						}
						optionalDayNumString = GenerateRecurrenceInterval(actualTimeStart, actualTimeEnd, totalMinutes);
						return SR.GetString("Recurrence_Monthly_Explicit_WithTime", SR.GetString("Recurrence_DayNumber", patternDayOfMonth), intervalString, optionalDayNumString);

					}
					// The calculated form names an ordinal and a day group, for example the third
					// of some weekday, instead of a day number.
					string dayOfMonthOccurenceString = GenerateRecurrenceOccurrenceInMonth(patternOccurrenceOfDayInMonth);
					string dayOfWeek = GenerateRecurrencePatternDayOfWeek(patternDaysOfWeek);
					string monthIntervalString;
					if (patternInterval == 1)
					{
						monthIntervalString = SR.GetString("Recurrence_Every_Quantifier", SR.GetString("LOC_Month", string.Empty).Trim());
					}
					else
					{
						monthIntervalString = SR.GetString("Recurrence_Every_Quantifier", SR.GetString("LOC_Months", patternInterval));
					}
					if (isMidnightStart && (totalMinutes == 0 || totalMinutes == 1440))
					{
						return SR.GetString("Recurrence_Monthly_Calculated", dayOfMonthOccurenceString, dayOfWeek, monthIntervalString);
					}
					string monthTimeString = GenerateRecurrenceInterval(actualTimeStart, actualTimeEnd, totalMinutes);
					return SR.GetString("Recurrence_Monthly_Calculated_WithTime", dayOfMonthOccurenceString, dayOfWeek, monthIntervalString, monthTimeString);
				#endregion
				#region Yearly frequency
				case RecurrencePatternFrequency.Yearly:
					// Month names come from the calendar when one is attached, so the description
					// follows that calendar's culture settings.
					string monthName = UltraCalendarInfo.GetMonthName(calendarInfo, patternMonthOfYear, PropertyIds.LongDescription);

					if (PatternType == RecurrencePatternType.Explicit)
					{
						if (isMidnightStart && (totalMinutes == 0 || totalMinutes == 1440))
						{
							return SR.GetString("Recurrence_Yearly_Explicit", monthName, patternDayOfMonth);
						}
						return SR.GetString("Recurrence_Yearly_Explicit_WithTime", monthName, patternDayOfMonth, this.GenerateRecurrenceInterval(actualTimeStart, actualTimeEnd, totalMinutes));
					}

					string yearlyOccurrenceOfDayInMonthString = this.GenerateRecurrenceOccurrenceInMonth(patternOccurrenceOfDayInMonth);
					string yearlyDayOfWeekString = this.GenerateRecurrencePatternDayOfWeek(patternDaysOfWeek);
					string intervalString2 = this.GenerateRecurrenceInterval(actualTimeStart, actualTimeEnd, totalMinutes);
					// Unlike the other branches, this one tests only the minutes and not the
					// midnight start, so an all-day-length occurrence starting at noon also gets
					// the form without a time.
					if (totalMinutes == 0 || totalMinutes == 1440)
						return SR.GetString("Recurrence_Yearly_Calculated", yearlyOccurrenceOfDayInMonthString, yearlyDayOfWeekString, monthName);
					return SR.GetString("Recurrence_Yearly_Calculated_WithTime", yearlyOccurrenceOfDayInMonthString, yearlyDayOfWeekString, monthName, intervalString2);
				#endregion
				// An unknown frequency asserts in debug builds and yields an empty description.
				default:
					Debug.Fail(string.Format("Unexpected 'PatternFrequency' of {0}", this.PatternFrequency));
					return string.Empty;
			}
		}
		#endregion // GenerateRecurrencePatternDescription
		
		#region GenerateRecurrenceInterval
		
		/// <summary>
		/// Picks the largest unit that divides the duration to a whole or a half. For example,
		/// 10080 minutes gives 1 week, 15120 gives 1.5 weeks, 2160 gives 1.5 days, 1500 gives 25
		/// hours, 1510 gives 1510 minutes, and 90 gives a from-to text.
		/// </summary>
		private string GenerateRecurrenceInterval(DateTime actualStart, DateTime actualEnd, int totalMinutes)
		{
			// A zero-length occurrence is described by its start time alone.
			if (totalMinutes == 0)
				return SR.GetString("Recurrence_Time_At", actualStart);

			else if((totalMinutes % 10080) == 0 || (totalMinutes % 10080) == 5040)
			{
				// Reached when the minutes are a whole or half multiple of a week, including 5040
				// minutes, which is written as 0.5 weeks.
				float numWeeks = (float)totalMinutes / 10080.0f;
				if (numWeeks == 1)
				{
					return SR.GetString("Recurrence_Time_From_For", actualStart, SR.GetString("LOC_Week", 1));
				}
				return SR.GetString("Recurrence_Time_From_For", actualStart, SR.GetString("LOC_Weeks", numWeeks));
			}			
			else if((totalMinutes % 1440) == 0 || (totalMinutes % 1440) == 720)
			{
				// Whole and half days land here, because whole weeks were already taken. 720
				// minutes therefore comes out as 0.5 days.
				float numDays = (float) totalMinutes / 1440.0f;
				if (numDays == 1)
				{
					return SR.GetString("Recurrence_Time_From_For", actualStart, SR.GetString("LOC_Day", 1));
				}
				return SR.GetString("Recurrence_Time_From_For", actualStart, SR.GetString("LOC_Days", numDays));
			}
				
			else if (totalMinutes > 1440)
			{
				// Beyond one day, whole or half hours are written in hours; any other count falls
				// back to minutes.
				if((totalMinutes % 60) == 0 || (totalMinutes % 60) == 30 )
				{
					float numHours = (float) totalMinutes / 60.0f;
					return SR.GetString("Recurrence_Time_From_For", actualStart, SR.GetString("LOC_Hours", numHours));
				}				
				return SR.GetString("Recurrence_Time_From_For", actualStart, SR.GetString("LOC_Minutes", totalMinutes));
			}				

			// Occurrences of up to a day that fit no unit above are shown as a start and end clock
			// time.
			return SR.GetString("Recurrence_Time_From_To", actualStart, actualEnd);
		}
		#endregion // GenerateRecurrenceInterval
		
		#region GenerateRecurrenceDayOfWeekList
		
		private string GenerateRecurrenceDayOfWeekList(RecurrencePatternDaysOfWeek daysOfWeek)
		{
			// Null when no root is attached; the day-name lookup then receives a null calendar.
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			
			string[] days;
			int count = 0;
			int occurrenceCount = 0;
			string str;
			// The first pass only counts the selected days, which picks a format string with that
			// many placeholders.
			for(int j = 0; j < 7; j++)
			{
				// Bit 2 to the power i is treated as System.DayOfWeek value i, so bit 0 stands for
				// Sunday and bit 6 for Saturday.
				RecurrencePatternDaysOfWeek day = (RecurrencePatternDaysOfWeek)(int)System.Math.Pow(2, j);
                if ((daysOfWeek & day) != 0) count++;
			}
			// A single day needs no joining text; two to seven days use a localized pattern such
			// as "Recurrence_DayOfWeek2".
			if (count == 1) str = "{0}";
			else str = SR.GetString(string.Format("Recurrence_DayOfWeek{0}",count));
			
			days = new string[count];
			// The second pass fills the names in the same bit order, so the array length always
			// equals the placeholder count chosen above.
			for(int i = 0; i < 7; i++)
			{
				RecurrencePatternDaysOfWeek day = (RecurrencePatternDaysOfWeek)(int)System.Math.Pow(2, i);

                if ((daysOfWeek & day) != 0)
				{
					days[occurrenceCount] = UltraCalendarInfo.GetDayOfWeekName(calendarInfo, (System.DayOfWeek)i, PropertyIds.LongDescription);
					occurrenceCount++;
				}
			}
			// The string array is passed as the params argument, so each name fills one
			// placeholder in order.
			return string.Format(str, days);
		}
		#endregion // GenerateRecurrenceDayOfWeekList
		
		#region GenerateRecurrenceOccurrenceInMonth
		
		private string  GenerateRecurrenceOccurrenceInMonth(RecurrencePatternOccurrenceOfDayInMonth patternDayInMonth)
		{
			// Maps the ordinal to its localized word. Values outside First to Fourth and Last
			// assert in debug builds and give an empty string.
			switch (patternDayInMonth)
			{
				case RecurrencePatternOccurrenceOfDayInMonth.First: return SR.GetString("LOC_First");
				case RecurrencePatternOccurrenceOfDayInMonth.Second: return SR.GetString("LOC_Second");
				case RecurrencePatternOccurrenceOfDayInMonth.Third: return SR.GetString("LOC_Third");
				case RecurrencePatternOccurrenceOfDayInMonth.Fourth: return SR.GetString("LOC_Fourth");
				case RecurrencePatternOccurrenceOfDayInMonth.Last: return SR.GetString("LOC_Last");
				default:
					Debug.Fail(string.Format("Unexpected 'RecurrencePatternOccurrenceOfDayInMonth' of {0}", patternDayInMonth));
					return string.Empty;
			}
		}
		#endregion // GenerateRecurrenceOccurrenceInMonth
		
		#region GenerateRecurrencePatternDayOfWeek
		
		private string  GenerateRecurrencePatternDayOfWeek(RecurrencePatternDaysOfWeek patternDaysOfWeek)
		{
			// The three grouped values get one collective word; any other combination falls
			// through to the list of day names.
			switch (patternDaysOfWeek)
			{
				case RecurrencePatternDaysOfWeek.All: return SR.GetString("Recurrence_Day");
				case RecurrencePatternDaysOfWeek.AllWeekdays: return SR.GetString("Recurrence_WeekDay");
				case RecurrencePatternDaysOfWeek.AllWeekendDays: return SR.GetString("Recurrence_Weekend_Day");

			}
			return GenerateRecurrenceDayOfWeekList(patternDaysOfWeek);
		}
		#endregion // GenerateRecurrencePatternDayOfWeek
		
		#region IsFormattable
		
		/// <summary>
		/// Chooses a numeric format for a value of at least 1: whole numbers use f0, halves f1,
		/// quarters and three-quarters f2. For example, 2.5 gives f1, 1.25 gives f2, and 0.5
		/// returns false.
		/// </summary>
		private static bool IsFormattable(double value, out string formatSpecifier)
		{
			formatSpecifier = "f0";
			
			bool valid = false;

			// Values below 1 are never formattable, and the specifier stays f0.
			if (value < 1) return false;
			if ((value % 1.0) == 0.0)
			{
				valid = true;
				formatSpecifier = "f0";
			}
			else if ((value % 0.5) == 0.0)
			{
				valid = true;
				formatSpecifier = "f1";
			}
			else if ((value % 0.25) == 0.0 || (value % 0.75) ==0.0)
			{
				valid = true;
				formatSpecifier = "f2";
			}
			return valid;
		}
		#endregion // IsFormattable

		#region Constructor/GetObjectData

		/// <summary>
		/// Creates a new instance of a <see cref="AppointmentRecurrence"/> class.
		/// </summary>
		/// <param name="info">A <see cref="System.Runtime.Serialization.SerializationInfo"/> object that contains the serialized object data.</param>
		/// <param name="context">A <see cref="System.Runtime.Serialization.StreamingContext"/> object that represents the source or destination of a serialized stream.</param>
		protected AppointmentRecurrence(SerializationInfo info, StreamingContext context)
			:base(info, context)
		{
			// Walks every stored entry and matches it by name. Entries with other names are
			// ignored, so data written by the base class is left for the base constructor.
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while (enumerator.MoveNext())
			{
				SerializationEntry entry = enumerator.Current;
				switch (entry.Name)
				{
					case "Id":
						// The current value is passed as the fallback. For Id, reading the
						// property first generates a Guid, which the stored identifier then
						// replaces.
						this.id = (Guid)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Guid), this.Id);
						break;
					case "DatesAsUniversalTime":
						// Only remembered here. The stored start time is still universal until
						// ConvertDeserializedDates turns it back to local time.
						this.deserializeDatesAsUniversalTime = (bool)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(bool), this.deserializeDatesAsUniversalTime);
						break;
					case "OccurrenceDuration":
						this.occurrenceDuration = (TimeSpan)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(TimeSpan), this.OccurrenceDuration);
						break;
					case "OccurrenceStartTime":
						this.occurrenceStartTime = (DateTime)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(System.DateTime), this.OccurrenceStartTime);
						break;
					case "RangeLimit":
						this.rangeLimit = (RecurrenceRangeLimit)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(RecurrenceRangeLimit), this.RangeLimit);
						break;
					case "RangeMaxOccurrences":
						this.rangeMaxOccurrences = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), this.RangeMaxOccurrences);
						break;
					case "Variances":
						// A restored collection is re-linked to this recurrence, because the link
						// to its owner is not part of the serialized data.
						this.variances = (VariancesCollection)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(VariancesCollection), this.variances);
						if (null != this.variances)
						{
							this.variances.InitRecurrence(this);
						}
						break;
				}
			}
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The explicit interface member only delegates, so derived serialization code can go
			// through the internal helper.
			this.GetObjectDataHelper(info, context);
		}

		internal override void GetObjectDataHelper(SerializationInfo info, StreamingContext context)
		{
			// Save passes the universal-time choice as the StreamingContext's Context object; any
			// other context, or a missing one, means local time.
			bool serializeDatesAsUniversalTime = false;
			if (context.Context is System.Boolean)
				serializeDatesAsUniversalTime = (bool)context.Context;

			// The flag is written only when it is true, so data saved in local time has no
			// "DatesAsUniversalTime" entry at all.
			if (serializeDatesAsUniversalTime)
				Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "DatesAsUniversalTime", true);

			// Id is always written, and reading it here fixes the identifier if none had been
			// generated.
			Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Id", this.Id);

			if (this.ShouldSerializeOccurrenceDuration())
				Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "OccurrenceDuration", this.OccurrenceDuration);

			if (this.ShouldSerializeOccurrenceStartTime())
			{
				DateTime time = this.OccurrenceStartTime;
				if (serializeDatesAsUniversalTime)
				{
					// A time whose date part lies before year 1900, such as a time-only value on
					// MinValue, is moved to today's date first, so the UTC conversion uses today's
					// offset.
					if (time.Year < 1900)
					{
						DateTime today = System.DateTime.Today;
						time = new DateTime(today.Year, today.Month, today.Day, time.Hour, time.Minute, time.Second);
					}

					// ToUniversalTime treats the value as local time. ConvertDeserializedDates
					// applies the opposite conversion after loading.
					time = time.ToUniversalTime();
				}
				Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "OccurrenceStartTime", time);
			}

			if (this.ShouldSerializeRangeLimit())
				Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "RangeLimit", this.RangeLimit);

			if (this.ShouldSerializeRangeMaxOccurrences())
				Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "RangeMaxOccurrences", this.RangeMaxOccurrences);

			// Reading Variances creates an empty collection if none existed, but only a non-empty
			// collection is written.
			if (this.Variances.Count > 0)
				Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Variances", this.Variances);

			// The base class's values are added after this class's own entries.
			base.GetObjectDataHelper(info, context);
		}
		#endregion //Constructor/GetObjectData

		#region IDeserializationCallback Members

		internal void InitAppointment(Appointment appointment)
		{
			// Attaches the root without the checks in InitializeFromAppointment, so the root's
			// times and the recurrence's values are left exactly as they were restored.
			this.rootAppointment = appointment;
		}

		internal override void ConvertDeserializedDates()
		{
			// Converts only the start time, and only if it was set. Clearing the flag afterwards
			// means a second call does not shift the time again.
			if (this.deserializeDatesAsUniversalTime)
			{
				if (this.ShouldSerializeOccurrenceStartTime())
					this.occurrenceStartTime = this.occurrenceStartTime.ToLocalTime();

				this.deserializeDatesAsUniversalTime = false;
			}
		}
		#endregion //IDeserializationCallback Members

		#endregion // Private Methods

		#region Save/FromBytes

		internal void Save(System.IO.Stream stream, bool serializeDatesAsUniversalTime)
		{
			// The universal-time choice rides in the StreamingContext's Context object, which is
			// where GetObjectDataHelper reads it.
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(
				null, new StreamingContext(StreamingContextStates.Persistence, serializeDatesAsUniversalTime));

			// Simple assembly format records assembly names without full version details, so the
			// binary formatter can load saved data into a different build of the assembly.
			formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

			formatter.Serialize(stream, this);
		}

		/// <summary>
		/// Saves the contents of the AppointmentRecurrence to an array of bytes.
		/// </summary>
		/// <returns>An array of bytes representing the contents of the AppointmentRecurrence object.</returns>
		/// <seealso cref="FromBytes(byte[])"/>
		public byte[] Save()
		{

			// The parameterless save always writes local times. Data saved with true must later be
			// read with the same choice.
			return this.Save(false);
		}

		/// <summary>
		/// Saves the contents of the AppointmentRecurrence to an array of bytes, serializing the dates either as universal time or with local time zone offsets.
		/// </summary>
		/// <param name="serializeDatesAsUniversalTime">A <b>Boolean</b> indicating whether to serialize the dates as universal time.</param>
		/// <remarks>
		/// <para class="body">
		/// If <paramref name="serializeDatesAsUniversalTime"/> is false (the default), 
		/// dates will be serialized with the local time zone specifier and corrective time.  This prevents
		/// problems with daylight savings time.  
		/// </para>
		/// <para class="body">
		/// Set <paramref name="serializeDatesAsUniversalTime"/> to true to 
		/// serialize the dates as universal time, which is the old default behavior.
		/// </para>
		/// <para class="body">
		/// Note that if you use a value of true here, you must also pass in a value
		/// of true when you the next call the FromBytes method.
		/// </para>
		/// </remarks>
		/// <returns>An array of bytes representing the serialized AppointmentRecurrence object</returns>
		public byte[] Save(bool serializeDatesAsUniversalTime)
		{
			byte[] result;
			// The stream is disposed by the using block, but the bytes have already been copied
			// out by ToArray.
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				this.Save(ms, serializeDatesAsUniversalTime);
				result = ms.ToArray();
			}
			return result;
		}

		/// <summary>
		/// Returns an instance of an AppointmentRecurrence made from the serialized contents of the input array of bytes.
		/// </summary>
		/// <param name="bytes">An array of bytes containing serialized content of an AppointmentRecurrence instance. Do not pass in <b>null</b>.</param>
		/// <returns>An AppointmentRecurrence object deserialized from the byte array.</returns>
		public static AppointmentRecurrence FromBytes(byte[] bytes)
		{
			// Uses the default Binder; the internal overload accepts one supplied by the caller.
			return FromBytes(bytes, null);
		}

		internal static AppointmentRecurrence FromBytes(byte[] bytes, Binder binder)
		{
			// A null or empty array throws at once, before any deserialization starts.
			if (bytes == null || bytes.Length == 0)
			{
				throw new System.Exception(SR.GetString("AppointmentRecurrence_Exception_CannotDeserializeEmptyByteArray"));
			}

			AppointmentRecurrence recurrence;
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes))
			{
				// ConvertDeserializedDates and root attachment are not done here, so universal
				// times remain and the result has no root appointment until InitAppointment is
				// called.
				recurrence = FromBinary( ms, binder );
			}

			return recurrence;
		}

		internal static AppointmentRecurrence FromBinary(System.IO.Stream stream, Binder binder )
		{
			// initialize our binary formatter
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = 
				new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			// Matches the simple assembly format used in Save, so assemblies are looked up by name
			// only.
			bformatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

			// Use the passed in binder or create a new binder in case null was passed in.
			// 
			bformatter.Binder = binder != null ? binder : new Binder();

			// The "as" cast returns null if the stream held some other type, so the method yields
			// null instead of throwing a cast error.
			return bformatter.Deserialize(stream) as AppointmentRecurrence;
		}

		#endregion //Save/FromBytes

		#region Recurrence engine support

		#region SupportsAppointments

		internal override bool SupportsAppointments
		{
			// Tells the shared DateRecurrence engine that this recurrence produces appointments,
			// not just dates.
			get { return true; }
		}
		#endregion //SupportsAppointments

		#region CalendarInfoForAppointments

		internal override UltraCalendarInfo CalendarInfoForAppointments
		{
			// Gives the engine the root's calendar, or null when there is no root.
			get { return this.CalendarInfo; }
		}
		#endregion //CalendarInfoForAppointments

		#region GetVariance

		internal override Appointment GetVariance(DateTime occurrenceDate)
		{
			// Looks the date up twice, once in HasVariance and once for the result; null means the
			// generated occurrence stands.
			return this.HasVariance(occurrenceDate) ? this.Variances[occurrenceDate] : null;
		}
		#endregion //GetVariance

		#region SetRangeStartDate

		internal override void SetRangeStartDate(DateTime value)
		{
			// Only the date part is kept, so the time of day comes solely from
			// OccurrenceStartTime.
			base.SetRangeStartDate(value.Date);
		}
		#endregion //SetRangeStartDate

		#region GetDateOfNextOccurrence

		/// <summary>
		/// Returns the start of the next occurrence at or after the specified date, or null if there is none.
		/// </summary>
		/// <param name="startDateTime">The date and time from which to search for the next occurrence.</param>
		/// <returns>The start of the next occurrence, or null if there is none.</returns>
		public override DateTime? GetDateOfNextOccurrence(DateTime startDateTime)
		{
			// Stays null when the engine finds nothing, or finds an occurrence starting before
			// startDateTime.
			DateTime? nextOccurrence = null;

			ArrayList occurrences = new ArrayList(1);
			// A NoLimit recurrence searches up to DateTime.MaxValue; otherwise the search stops at
			// RangeEndDate, which may be recomputed here.
			DateTime rangeEnd = this.RangeEndDateResolved;
			this.GenerateOccurrences(occurrences, startDateTime, rangeEnd, RecurrenceEngineTaskType.GetNextOccurrence);

			// The engine may return either an Appointment or a bare DateTime, so both forms are
			// accepted and reduced to a start time.
			if (occurrences.Count == 1)
			{
				if (occurrences[0] is Appointment)
					nextOccurrence = ((Appointment)occurrences[0]).StartDateTime;
				else if (occurrences[0] is DateTime)
					nextOccurrence = (DateTime)occurrences[0];
			}

			// A found occurrence that starts before the requested time, for example because it
			// began earlier on the same date, is dropped and null is returned.
			if (nextOccurrence.HasValue && nextOccurrence.Value < startDateTime)
				nextOccurrence = null;

			return nextOccurrence;
		}
		#endregion //GetDateOfNextOccurrence

		#region GetAppointmentsInRange

		/// <summary>
		/// Returns the occurrences of the recurring appointment that fall within the specified range.
		/// </summary>
		/// <param name="rangeStart">The start of the range.</param>
		/// <param name="rangeEnd">The end of the range.</param>
		/// <returns>A read-only collection of the occurrences within the range.</returns>
		public ReadOnlyAppointmentsCollection GetAppointmentsInRange(DateTime rangeStart, DateTime rangeEnd)
		{
			// Unlike the three-argument overload, this method does not refresh the computed range
			// end before expanding.
			ArrayList list = new ArrayList();
			this.AddAppointmentsForDateRange(list, rangeStart, rangeEnd, RecurrenceEngineTaskType.PopulateList);

			ReadOnlyAppointmentsCollection appointments = new ReadOnlyAppointmentsCollection();
			for (int i = 0, count = list.Count; i < count; i++)
			{
				Appointment appointment = list[i] as Appointment;
				// Only Appointment entries are copied; any other kind of entry the engine adds is
				// skipped.
				if (appointment != null)
					appointments.InternalList.Add(appointment);
			}

			return appointments;
		}
		#endregion //GetAppointmentsInRange

		#region GetVariances

		internal override List<Appointment> GetVariances(DateTime occurrenceDate)
		{
			// A null collection or an empty one both give null, not an empty list.
			if (this.variances == null || this.variances.Count == 0)
				return null;

			List<Appointment> result = null;
			DateTime date = occurrenceDate.Date;

			for (int i = 0, count = this.variances.Count; i < count; i++)
			{
				Appointment variance = this.variances[i];
				DateTime varianceDate = variance.StartDateTime.Date;

				// Variances dated before the day are skipped; walking stops at the first later
				// date, which relies on the collection being ordered by start date.
				if (varianceDate < date)
					continue;

				// Once the start dates pass the requested day, no later entry can match, so the
				// search ends. Variances are matched by where they actually start, not by the
				// occurrence date they replace.
				if (varianceDate > date)
					break;

				if (result == null)
					result = new List<Appointment>();

				result.Add(variance);
			}

			return result;
		}
		#endregion //GetVariances

		#endregion //Recurrence engine support
	}
}
